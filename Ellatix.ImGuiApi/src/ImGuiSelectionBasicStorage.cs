/*
 * Mirrors a 48-byte native selection store, with the leading-underscore fields laid out at fixed
 * offsets like the rest.
 */
using System;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct ImGuiSelectionBasicStorage
{
    [FieldOffset(0)] // ImGuiSelectionBasicStorage
    public int Size;

    [FieldOffset(4)] // ImGuiSelectionBasicStorage
    public Bool8 PreserveOrder;

    [FieldOffset(8)] // ImGuiSelectionBasicStorage
    public nint UserData;

    [FieldOffset(16)] // ImGuiSelectionBasicStorage
    public nint AdapterIndexToStorageId;

    [FieldOffset(24)] // ImGuiSelectionBasicStorage
    public int _SelectionOrder;

    /// <summary>
    /// Bytes 28 to 31 are padding before the embedded 16-byte ImGuiStorage, and 32 + 16 = 48 ends
    /// it exactly at the declared size.
    /// </summary>
    [FieldOffset(32)] // ImGuiSelectionBasicStorage
    public ImGuiStorage _Storage;
}
