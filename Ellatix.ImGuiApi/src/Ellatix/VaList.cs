/*
 * Sizes the buffer for a C-style variadic list: on Linux a va_list header comes first, and each
 * argument adds one slot plus its string bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CommunityToolkit.HighPerformance.Buffers;
using static Ellatix.Lib;

namespace Ellatix;

/// <summary>
/// Utilities for appending/walking C-style variadic lists.
/// </summary>
public static class VaList
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    private readonly unsafe struct VaListHeader
    {
        private readonly uint gp_offset;
        private readonly uint fp_offset;
        private readonly void* overflow_arg_area;
        private readonly void* reg_save_area;

        public VaListHeader(void* va_list)
        {
            // Offsets at their end values mark all register slots used, so arguments are read from
            // overflow_arg_area.
            gp_offset = 48;
            fp_offset = 304;
            reg_save_area = null;
            overflow_arg_area = va_list;
        }
    }

    private static readonly int headerSize = Platform.IsLinux ? Unsafe.SizeOf<VaListHeader>() : 0;

    public static int GetSize(ReadOnlySpan<VariadicArgument> args)
    {
        // On Windows, an int and "ab" give 0 + 8 + (8 + 3) = 19.
        var size = headerSize;
        foreach (var arg in args)
        {
            size += arg.Size;
        }

        return size;
    }

}
