/*
 * Mirrors a 64-byte native drag-and-drop payload record by pinning each field to a fixed byte
 * offset, so the struct can overlay native memory byte for byte.
 */
using System;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct ImGuiPayload
{
    [FieldOffset(0)] // ImGuiPayload
    public nint Data;

    [FieldOffset(8)] // ImGuiPayload
    public int DataSize;

    [FieldOffset(12)] // ImGuiPayload
    public ImGuiID SourceId;

    [FieldOffset(16)] // ImGuiPayload
    public ImGuiID SourceParentId;

    [FieldOffset(20)] // ImGuiPayload
    public int DataFrameCount;

    /// <summary>
    /// DataType spans bytes 24 through 56 (24 + 33 = 57), which is why Preview starts at 57.
    /// </summary>
    [FieldOffset(24)] // ImGuiPayload
    public fixed byte DataType[33];

    [FieldOffset(57)] // ImGuiPayload
    public Bool8 Preview;

    [FieldOffset(58)] // ImGuiPayload
    public Bool8 Delivery;
}
