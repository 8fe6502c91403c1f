using System.Runtime.InteropServices;
using InlineArrays = Ellatix.ImGuiApi.Internal.InlineArrays;

namespace Ellatix.ImGuiApi.Internal;

// sizeof() == 28
[StructLayout(LayoutKind.Explicit, Size = 28)]
public struct ImGuiMenuColumns // sizeof() == 28
{
    /* 0x00 */ [FieldOffset(0x0)] public uint TotalWidth;
    /* 0x04 */ [FieldOffset(0x4)] public uint NextTotalWidth;
    /* 0x08 */ [FieldOffset(0x8)] public ushort Spacing;
    /* 0x0A */ [FieldOffset(0xA)] public ushort OffsetIcon; // Always zero for now
    /* 0x0C */ [FieldOffset(0xC)] public ushort OffsetLabel; // Offsets are locked in Update()
    /* 0x0E */ [FieldOffset(0xE)] public ushort OffsetShortcut;
    /* 0x10 */ [FieldOffset(0x10)] public ushort OffsetMark;
    /* 0x12 */ [FieldOffset(0x12)] public InlineArrays.ushort_4 Widths; // Width of: Icon, Label, Shortcut, Mark (accumulators for current frame)
}
