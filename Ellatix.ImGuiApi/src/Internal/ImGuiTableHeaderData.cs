namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// For TableAngledHeadersRowEx()
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct ImGuiTableHeaderData {
  /// <summary>
  /// Two padding bytes follow the short, so TextColor starts at 4.
  /// </summary>
  [FieldOffset(0)] public short Index;
  [FieldOffset(4)] public uint TextColor; // RGBA
  [FieldOffset(8)] public uint BgColor0; // RGBA
  [FieldOffset(12)] public uint BgColor1; // RGBA
}
