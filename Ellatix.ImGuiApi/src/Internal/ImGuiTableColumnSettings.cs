namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Storage for a column .ini settings.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct ImGuiTableColumnSettings {
  /// <summary>
  /// Width for fixed columns, weight for stretch columns; IsStretch tells which.
  /// </summary>
  [FieldOffset(0)] public float WidthOrWeight;
  /// <summary>
  /// Settings are matched by this ID rather than position so reordered columns keep their values.
  /// </summary>
  [FieldOffset(4)] public ImGuiID UserID; // User ID (so settings can be found even if column orders change)
  [FieldOffset(8)] public short Index;
  [FieldOffset(10)] public short DisplayOrder;
  [FieldOffset(12)] public short SortOrder;
  [FieldOffset(14)] public byte SortDirection;
  /// <summary>
  /// SortDirection, IsEnabled and IsStretch overlap at offset 14; writing one overwrites the
  /// others.
  /// </summary>
  [FieldOffset(14)] public sbyte IsEnabled;
  [FieldOffset(14)] public byte IsStretch;
}
