/*
 * Fixed 12-byte record pairing an item index with current and initial widths.
 */
namespace Ellatix.ImGuiApi.Internal;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct ImGuiShrinkWidthItem {
  [FieldOffset(0)] public int Index;
  [FieldOffset(4)] public float Width;
  [FieldOffset(8)] public float InitialWidth;
}
