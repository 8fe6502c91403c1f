using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>Status storage for the last submitted item</summary>
[StructLayout(LayoutKind.Explicit, Size = 80)]
public struct ImGuiLastItemData
{
    /* 0x00 */ [FieldOffset(0x0)] public ImGuiID ID;                    // (And our window->DC.LastItemId when last item is part of a series, e.g. BeginGroup + EndGroup, merged collapsing/closing tree nodes).
    /* 0x04 */ [FieldOffset(0x4)] public ImGuiItemFlags ItemFlags;      // See ImGuiItemFlags
    /* 0x08 */ [FieldOffset(0x8)] public ImGuiItemStatusFlags StatusFlags;  // ImGuiItemStatusFlags
    /* 0x0C */ [FieldOffset(0xC)] public floatRect Rect;                // Full rectangle. Valid if StatusFlags & ImGuiItemStatusFlags_HasRect.
    /* 0x1C */ [FieldOffset(0x1C)] public floatRect NavRect;            // Navigation scoring rectangle (not displayed)
    /* 0x2C */ [FieldOffset(0x2C)] public floatRect DisplayRect;        // Display rectangle. Only valid if ImGuiItemStatusFlags_HasDisplayRect is set.
    /* 0x3C */ [FieldOffset(0x3C)] public floatRect ClipRect;           // Clip rectangle at the time of submitting item. Only validLocked if !(ImGuiItemFlags_NoClip) is set.
    /* 0x4C */ [FieldOffset(0x4C)] public ImGuiKeyChord Shortcut;                // Shortcut at the time of submitting item. Only valid if !(ImGuiItemFlags_HasShortcut) is set.
}
