/*
 * Mirrors a 16-byte native record holding two raw addresses, UserData at 0 and
 * AdapterSetItemSelected at 8.
 */
using System;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe struct ImGuiSelectionExternalStorage
{
    [FieldOffset(0)] // ImGuiSelectionExternalStorage
    public nint UserData;

    [FieldOffset(8)] // ImGuiSelectionExternalStorage
    public nint AdapterSetItemSelected;
}
