using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// This is a half-open range. Min 3 and Max 7 cover items 3 to 6, four items; Min == Max is empty.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct ImGuiListClipperRange
{
    /* 0x00 */ [FieldOffset(0x0)] public int Min; // Min item index (inclusive)
    /* 0x04 */ [FieldOffset(0x4)] public int Max; // Max item index (exclusive)
    /* 0x08 */ [FieldOffset(0x8)] public Bool8 PosToIndexConvert; // Begin/End are absolute position (will be converted to item indices in Step)
    /* 0x09 */ [FieldOffset(0x9)] public sbyte PosToIndexOffsetMin; // Add to Min after converting to item index
    /* 0x0A */ [FieldOffset(0xa)] public sbyte PosToIndexOffsetMax; // Add to Max after converting to item index
}
