using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// [Internal] Persistent state for multi-selection. Kept in ImGuiContext.MultiSelectStorage.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct ImGuiMultiSelectState
{
    /* 0x00 */ [FieldOffset(0x0)] public ImGuiWindowPtr Window;
    /* 0x08 */ [FieldOffset(0x8)] public ImGuiID ID;
    /* 0x0C */ [FieldOffset(0xc)] public int LastFrameActive; // Last used frame count, for GC

    /* 0x10 */ [FieldOffset(0x10)] public int LastSelectionSize; // Set by BeginMultiSelect() based on optional info provided by user. May be -1 if unknown.
    /* 0x14 */ [FieldOffset(0x14)] public sbyte RangeSelected; // -1 (don't have) or true/false
    /* 0x15 */ [FieldOffset(0x15)] public sbyte NavIdSelected; // -1 (don't have) or true/false

    /* 0x18 */ [FieldOffset(0x18)] public ulong RangeSrcItem; // Temporary set during BoxSelect. May be != ID_None if RangeSrcItem was not part of the BoxSelect rectangle. Store an ID, as pointer may be lost during the same frame.
    /* 0x20 */ [FieldOffset(0x20)] public ulong NavIdItem; // ID of last item submitted
}
