/*
 * Shares multi-select results with native code in 40 bytes: a vector of selection requests, 64-bit
 * item values, two flags and an item count.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Intrinsics;

using Ellatix.Pointers;
using Ellatix.Numerics;
using Ellatix.ImGuiApi.Internal;
using Ellatix.ImGuiApi.InlineArrays;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct ImGuiMultiSelectIO
{
    [FieldOffset(0)] public ImVector<ImGuiSelectionRequest> Requests;
    [FieldOffset(16)] public ulong RangeSrcItem;
    [FieldOffset(24)] public ulong NavIdItem;
    /// <summary>
    /// Two one-byte flags sit at 32 and 33, then padding up to ItemsCount at 36.
    /// </summary>
    [FieldOffset(32)] public Bool8 NavIdSelected;
    [FieldOffset(33)] public Bool8 RangeSrcReset;
    [FieldOffset(36)] public int ItemsCount;
}
