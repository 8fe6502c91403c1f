namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Transient cell data stored per row and per instance.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct ImGuiTableInstanceData {
  /// <summary>
  /// Layout of 24 bytes: one ID, three heights, then two row indices.
  /// </summary>
  [FieldOffset(0)] public ImGuiID TableInstanceID;
  /// <summary>
  /// The Last heights come from the previous frame, so they lag one frame behind layout changes.
  /// </summary>
  [FieldOffset(4)] public float LastOuterHeight; // Outer height from last frame
  [FieldOffset(8)] public float LastTopHeadersRowHeight; // Height of first consecutive header rows from last frame
  [FieldOffset(12)] public float LastFrozenHeight; // Height of frozen section from last frame
  [FieldOffset(16)] public int HoveredRowLast; // Index of row which was hovered last frame.
  /// <summary>
  /// Filled during the frame and becomes HoveredRowLast's value for the next frame.
  /// </summary>
  [FieldOffset(20)] public int HoveredRowNext; // Index of row hovered this frame, set after encountering it.
}
