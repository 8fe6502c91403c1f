namespace Ellatix.ImGuiApi.Internal;
using CommunityToolkit.HighPerformance;

/// <summary>
/// Information about style variables and their types.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4)]
public struct ImGuiStyleVarInfo {
  /// <summary>
  /// Number of elements (1 or 2)
  /// </summary>
  [FieldOffset(0)] public uint Count;

  /// <summary>
  /// Data type (ImGuiDataType_Float or ImGuiDataType_S32)
  /// </summary>
  [FieldOffset(1)] public ImGuiDataType DataType;

  /// <summary>
  /// Offset in ImGuiStyle structure
  /// </summary>
  [FieldOffset(2)] public uint Offset;
}
