/*
 * Mirrors a 16-byte native entry with a key at 0 and a value union at 8.
 */
using System;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct ImGuiStoragePair
{
    [FieldOffset(0)] // ImGuiStoragePair
    public ImGuiID key;

    /// <summary>
    /// val_i, val_f and val_p all share offset 8, so writing one overwrites the others; val_i and
    /// val_f use the same 4 bytes.
    /// </summary>
    [FieldOffset(8)] // ImGuiStoragePair
    public int val_i;

    [FieldOffset(8)] // ImGuiStoragePair
    public float val_f;

    [FieldOffset(8)] // ImGuiStoragePair
    public nint val_p;
}
