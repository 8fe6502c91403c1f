using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Transient data that are only needed between BeginTable() and EndTable(), those buffers are shared (1 per level of stacked table).
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 136)]
public struct ImGuiTableTempData {
  /// <summary>
  /// Index into the table pool, not a pointer, so it stays valid if the pool moves.
  /// </summary>
  [FieldOffset(0)] public int TableIndex; // Index in g.Tables.Buf[] pool
  [FieldOffset(4)] public float LastTimeActive; // Last timestamp this structure was used
  [FieldOffset(8)] public float AngledHeadersExtraWidth; // Used in EndTable()
  /// <summary>
  /// Starts at 16, after 4 bytes of padding following the float at 8.
  /// </summary>
  [FieldOffset(16)] public ImVector<ImGuiTableHeaderData> AngledHeadersRequests; // Used in TableAngledHeadersRowEx()
  [FieldOffset(32)] public float2 UserOuterSize; // outer_size.x passed to BeginTable()
  /// <summary>
  /// The splitter is embedded here, 24 bytes; ImGuiTable.DrawSplitter points at this copy while the
  /// table is active.
  /// </summary>
  [FieldOffset(40)] public ImDrawListSplitter DrawSplitter;
  /// <summary>
  /// These HostBackup values are captured at the end of BeginTable() and restored afterwards; they
  /// must stay unchanged in between.
  /// </summary>
  [FieldOffset(64)] public floatRect HostBackupWorkRect; // Backup of InnerWindow->WorkRect at the end of BeginTable()
  [FieldOffset(80)] public floatRect HostBackupParentWorkRect; // Backup of InnerWindow->ParentWorkRect at the end of BeginTable()
  [FieldOffset(96)] public float2 HostBackupPrevLineSize; // Backup of InnerWindow->DC.PrevLineSize at the end of BeginTable()
  [FieldOffset(104)] public float2 HostBackupCurrLineSize; // Backup of InnerWindow->DC.CurrLineSize at the end of BeginTable()
  [FieldOffset(112)] public float2 HostBackupCursorMaxPos; // Backup of InnerWindow->DC.CursorMaxPos at the end of BeginTable()
  [FieldOffset(120)] public float HostBackupColumnsOffset; // Backup of OuterWindow->DC.ColumnsOffset at the end of BeginTable()
  [FieldOffset(124)] public float HostBackupItemWidth; // Backup of OuterWindow->DC.ItemWidth at the end of BeginTable()
  /// <summary>
  /// Stack depth saved as a size so the item width stack can be trimmed back to it.
  /// </summary>
  [FieldOffset(128)] public int HostBackupItemWidthStackSize; // Backup of OuterWindow->DC.ItemWidthStack.Size at the end of BeginTable()
}
