using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

// sizeof() == 40
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct ImGuiListClipperData // sizeof() == 40
{
    /* 0x00 */ [FieldOffset(0x0)] public ImGuiListClipperPtr ListClipper;
    /* 0x08 */ [FieldOffset(0x8)] public float LossynessOffset;
    /* 0x0C */ [FieldOffset(0xC)] public int StepNo;
    /* 0x10 */ [FieldOffset(0x10)] public int ItemsFrozen;
    /* 0x18 */ [FieldOffset(0x18)] public ImVector<ImGuiListClipperRange> Ranges;
}
