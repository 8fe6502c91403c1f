using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.KtxApi;

/// <summary>
/// Explicit offsets must mirror the native format-size struct exactly. It has eight 4-byte fields,
/// 0x20 bytes in total.
/// </summary>
[StructLayout(LayoutKind.Explicit, Pack = 4)]
[SkipLocalsInit]
public struct KtxFormatSize
{
    [FieldOffset(0x0)]
    public readonly uint Flags;
    [FieldOffset(0x4)]
    public readonly uint PaletteSizeInBits;
    [FieldOffset(0x8)]
    public readonly uint BlockSizeInBits;
    [FieldOffset(0xC)]
    public readonly uint BlockWidth;
    [FieldOffset(0x10)]
    public readonly uint BlockHeight;
    [FieldOffset(0x14)]
    public readonly uint BlockDepth;
    /// <summary>
    /// Minimum number of blocks in the X dimension.
    /// </summary>
    [FieldOffset(0x18)]
    public readonly uint MinBlocksX;
    /// <summary>
    /// Minimum number of blocks in the Y dimension.
    /// </summary>
    [FieldOffset(0x1C)]
    public readonly uint MinBlocksY;
}
