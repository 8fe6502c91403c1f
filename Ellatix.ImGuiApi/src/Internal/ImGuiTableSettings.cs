namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Storage for a table .ini settings
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 20)]
public struct ImGuiTableSettings {
  /// <summary>
  /// An ID of 0 marks the entry as deleted; lookups must skip such entries.
  /// </summary>
  [FieldOffset(0)] public ImGuiID ID; // Set to 0 to invalidate/delete the setting
  [FieldOffset(4)] public ImGuiTableFlags SaveFlags; // Indicate data we want to save using the Resizable/Reorderable/Sortable/Hideable flags (could be using its own flags..)
  [FieldOffset(8)] public float RefScale; // Reference scale to be able to rescale columns on font/dpi changes.
  /// <summary>
  /// Must not exceed ColumnsCountMax, the capacity of this settings instance.
  /// </summary>
  [FieldOffset(12)] public short ColumnsCount;
  /// <summary>
  /// A settings instance can be reused for a table with the same or fewer columns, never more.
  /// </summary>
  [FieldOffset(14)] public short ColumnsCountMax; // Maximum number of columns this settings instance can store, we can recycle a settings instance with lower number of columns but not higher
  /// <summary>
  /// Set on load so .ini data can be merged into a context that is already running.
  /// </summary>
  [FieldOffset(16)] public Bool8 WantApply; // Set when loaded from .ini data (to enable merging/loading .ini data into an already running context)
}
