/*
 * Mirrors a 24-byte native selection request: a 4-byte ImGuiSelectionRequestType, a one-byte flag,
 * a signed direction byte and two 64-bit item values.
 */
using System;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct ImGuiSelectionRequest
{
    [FieldOffset(0)] // ImGuiSelectionRequest
    public ImGuiSelectionRequestType Type;

    [FieldOffset(4)] // ImGuiSelectionRequest
    public Bool8 Selected;

    [FieldOffset(5)] // ImGuiSelectionRequest
    public sbyte RangeDirection;

    /// <summary>
    /// Bytes 6 and 7 are padding, so the ulong starts at 8.
    /// </summary>
    [FieldOffset(8)] // ImGuiSelectionRequest
    public ulong RangeFirstItem;

    [FieldOffset(16)] // ImGuiSelectionRequest
    public ulong RangeLastItem;
}
