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
  [FieldOffset(0)] private byte count;
  public uint Count { readonly get => count; set => count = (byte)value; }

  /// <summary>
  /// Data type (ImGuiDataType_Float or ImGuiDataType_S32)
  /// </summary>
  [FieldOffset(1)] private byte dataType;
  public ImGuiDataType DataType { readonly get => (ImGuiDataType)dataType; set => dataType = (byte)value; }

  /// <summary>
  /// Offset in ImGuiStyle structure
  /// </summary>
  [FieldOffset(2)] private ushort offset;
  public uint Offset { readonly get => offset; set => offset = (ushort)value; }
}
