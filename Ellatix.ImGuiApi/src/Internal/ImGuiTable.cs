using Ellatix.Pointers;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;
using InlineArrays;

/// <summary>
/// Transient data that are only needed between BeginTable() and EndTable().
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 592)]
public struct ImGuiTable {
  /// <summary>
  /// Layout of 592 bytes; every offset below must match the native table struct exactly.
  /// </summary>
  [FieldOffset(0)] public ImGuiID ID; // Table ID (we don't maintain a Name string)
  [FieldOffset(4)] public ImGuiTableFlags Flags;
  /// <summary>
  /// Columns, DisplayOrderToIndex and RowCellData are views into this one block; they become
  /// invalid if it is freed or reallocated.
  /// </summary>
  [FieldOffset(8)] public nint RawData; // Single allocation to hold Columns[], DisplayOrderToIndex[] and RowCellData[]
  [FieldOffset(16)] public ImGuiTableTempDataPtr TempData; // Transient data while table is active. Point within g.CurrentTableStack[]
  /// <summary>
  /// Each ImSpan takes 16 bytes, so the three spans fill offsets 24 to 71.
  /// </summary>
  [FieldOffset(24)] public ImSpan<ImGuiTableColumn> Columns; // Point within RawData[]
  [FieldOffset(40)] public ImSpan<short> DisplayOrderToIndex; // Point within RawData[]. Store display order of columns (when not reordered, the values are 0...Count-1)
  [FieldOffset(56)] public ImSpan<ImGuiTableCellData> RowCellData; // Point within RawData[]. Store cells background requests for current row.
  /// <summary>
  /// These masks are bit arrays, one bit per column, so a table with up to 32 columns needs one
  /// uint each.
  /// </summary>
  [FieldOffset(72)] public Ptr<uint> EnabledMaskByDisplayOrder; // Column DisplayOrder -> IsEnabled map
  [FieldOffset(80)] public Ptr<uint> EnabledMaskByIndex; // Column Index -> IsEnabled map (== not hidden by user/api) in a format adequate for iterating column without touching cold data
  [FieldOffset(88)] public Ptr<uint> VisibleMaskByIndex; // Column Index -> IsVisibleX|IsVisibleY map (== not hidden by user/api && not hidden by scrolling/cliprect)
  [FieldOffset(96)] public ImGuiTableFlags SettingsLoadedFlags; // Which data were loaded from the .ini file (e.g. when order is not altered we won't save order)
  /// <summary>
  /// Offset into the settings storage, not an index; it is only valid while that storage is
  /// unchanged.
  /// </summary>
  [FieldOffset(100)] public int SettingsOffset; // Offset in g.SettingsTables
  [FieldOffset(104)] public int LastFrameActive;
  [FieldOffset(108)] public int ColumnsCount; // Number of columns declared in BeginTable()
  [FieldOffset(112)] public int CurrentRow;
  [FieldOffset(116)] public int CurrentColumn;
  /// <summary>
  /// Instance 0 is the first BeginTable() with this ID in a frame; later instances share the same
  /// column state.
  /// </summary>
  [FieldOffset(120)] public short InstanceCurrent; // Count of BeginTable() calls with same ID in the same frame (generally 0). This is a little bit similar to BeginCount for a window, but multiple table with same ID look are multiple tables, they are just synched.
  [FieldOffset(122)] public short InstanceInteracted; // Mark which instance (generally 0) of the same ID is being interacted with
  [FieldOffset(124)] public float RowPosY1;
  [FieldOffset(128)] public float RowPosY2;
  [FieldOffset(132)] public float RowMinHeight; // Height submitted to TableNextRow()
  [FieldOffset(136)] public float RowCellPaddingY; // Top and bottom padding. Reloaded during row change.
  [FieldOffset(140)] public float RowTextBaseline;
  [FieldOffset(144)] public float RowIndentOffsetX;
  /// <summary>
  /// Row flags are 2 bytes each, so LastRowFlags sits at 150 and RowBgColorCounter at 152.
  /// </summary>
  [FieldOffset(148)] public ImGuiTableRowFlags RowFlags; // Current row flags, see ImGuiTableRowFlags_
  [FieldOffset(150)] public ImGuiTableRowFlags LastRowFlags;
  [FieldOffset(152)] public int RowBgColorCounter; // Counter for alternating background colors (can be fast-forwarded by e.g clipper), not same as CurrentRow because header rows typically don't increase this.
  /// <summary>
  /// Two packed colours, 8 bytes, running 156 to 163.
  /// </summary>
  [FieldOffset(156)] public uint_2 RowBgColor; // Background color override for current row.
  [FieldOffset(164)] public uint BorderColorStrong;
  [FieldOffset(168)] public uint BorderColorLight;
  [FieldOffset(172)] public float BorderX1;
  [FieldOffset(176)] public float BorderX2;
  [FieldOffset(180)] public float HostIndentX;
  [FieldOffset(184)] public float MinColumnWidth;
  [FieldOffset(188)] public float OuterPaddingX;
  [FieldOffset(192)] public float CellPaddingX; // Padding from each borders. Locked in BeginTable()
  [FieldOffset(196)] public float CellSpacingX1; // Spacing between non-bordered cells
  [FieldOffset(200)] public float CellSpacingX2; // Spacing between non-bordered cells
  [FieldOffset(204)] public float InnerWidth; // User value passed to BeginTable(), see comments at the top of BeginTable() for details.
  [FieldOffset(208)] public float ColumnsGivenWidth; // Sum of current column width
  [FieldOffset(212)] public float ColumnsAutoFitWidth; // Sum of ideal column width in order nothing to be clipped, used for auto-fitting and content width submission in outer window
  [FieldOffset(216)] public float ColumnsStretchSumWeights; // Sum of weight of all enabled stretching columns
  [FieldOffset(220)] public float ResizedColumnNextWidth;
  [FieldOffset(224)] public float ResizeLockMinContentsX2; // Lock minimum contents width while resizing down in order to not create feedback loops. But we allow growing the table.
  [FieldOffset(228)] public float RefScale; // Reference scale to be able to rescale columns on font/dpi changes.
  [FieldOffset(232)] public float AngledHeadersHeight; // Set by TableAngledHeadersRowEx(), used in TableUpdateLayout()
  [FieldOffset(236)] public float AngledHeadersSlope; // Set by TableAngledHeadersRowEx(), used in TableUpdateLayout()
  /// <summary>
  /// Until EndTable() a non-scrolling table may hold FLT_MAX here, so do not use Max.y as a size
  /// before then.
  /// </summary>
  [FieldOffset(240)] public floatRect OuterRect; // Note: for non-scrolling table, OuterRect.Max.y is often FLT_MAX until EndTable(), unless a height has been specified in BeginTable().
  [FieldOffset(256)] public floatRect InnerRect; // InnerRect but without decoration.
  [FieldOffset(272)] public floatRect WorkRect;
  [FieldOffset(288)] public floatRect InnerClipRect;
  [FieldOffset(304)] public floatRect BgClipRect; // We use this to cpu-clip cell background color fill, evolve during the frame as we cross frozen rows boundaries
  [FieldOffset(320)] public floatRect Bg0ClipRectForDrawCmd; // Actual ImDrawCmd clip rect for BG0/1 channel. This tends to be == OuterWindow->ClipRect at BeginTable() because output in BG0/BG1 is cpu-clipped
  [FieldOffset(336)] public floatRect Bg2ClipRectForDrawCmd; // Actual ImDrawCmd clip rect for BG2 channel. This tends to be a correct, tight-fit, because output to BG2 are done by widgets relying on regular ClipRect.
  [FieldOffset(352)] public floatRect HostClipRect; // This is used to check if we can eventually merge our columns draw calls into the current draw call of the current window.
  [FieldOffset(368)] public floatRect HostBackupInnerClipRect; // Backup of InnerWindow->ClipRect during PushTableBackground()/PopTableBackground()
  [FieldOffset(384)] public ImGuiWindowPtr OuterWindow; // Parent window for the table
  [FieldOffset(392)] public ImGuiWindowPtr InnerWindow; // Window holding the table data (== OuterWindow or a child window)
  [FieldOffset(400)] public ImGuiTextBuffer ColumnsNames; // Contiguous buffer holding columns names
  [FieldOffset(416)] public ImDrawListSplitterPtr DrawSplitter; // Shortcut to TempData->DrawSplitter while in table. Isolate draw commands per columns to avoid switching clip rect constantly
  /// <summary>
  /// First instance is stored inline; only instances beyond the first go into InstanceDataExtra.
  /// </summary>
  [FieldOffset(424)] public ImGuiTableInstanceData InstanceDataFirst;
  [FieldOffset(448)] public ImVector<ImGuiTableInstanceData> InstanceDataExtra;
  /// <summary>
  /// Single-column sorting uses SortSpecsSingle; SortSpecsMulti is for more than one sorted column.
  /// </summary>
  [FieldOffset(464)] public ImGuiTableColumnSortSpecs SortSpecsSingle;
  [FieldOffset(480)] public ImVector<ImGuiTableColumnSortSpecs> SortSpecsMulti;
  [FieldOffset(496)] public ImGuiTableSortSpecs SortSpecs; // Public facing sorts specs, this is what we return in TableGetSortSpecs()
  [FieldOffset(512)] public short SortSpecsCount;
  [FieldOffset(514)] public short ColumnsEnabledCount; // Number of enabled columns (<= ColumnsCount)
  [FieldOffset(516)] public short ColumnsEnabledFixedCount; // Number of enabled columns using fixed width (<= ColumnsCount)
  [FieldOffset(518)] public short DeclColumnsCount; // Count calls to TableSetupColumn()
  [FieldOffset(520)] public short AngledHeadersCount; // Count columns with angled headers
  /// <summary>
  /// The value can equal ColumnsCount, one past the last valid index, so check it before indexing
  /// Columns.
  /// </summary>
  [FieldOffset(522)] public short HoveredColumnBody; // Index of column whose visible region is being hovered. Important: == ColumnsCount when hovering empty region after the right-most column!
  [FieldOffset(524)] public short HoveredColumnBorder; // Index of column whose right-border is being hovered (for resizing).
  [FieldOffset(526)] public short HighlightColumnHeader; // Index of column which should be highlighted.
  [FieldOffset(528)] public short AutoFitSingleColumn; // Index of single column requesting auto-fit.
  [FieldOffset(530)] public short ResizedColumn; // Index of column being resized. Reset when InstanceCurrent==0.
  [FieldOffset(532)] public short LastResizedColumn; // Index of column being resized from previous frame.
  [FieldOffset(534)] public short HeldHeaderColumn; // Index of column header being held.
  [FieldOffset(536)] public short ReorderColumn; // Index of column being reordered. (not cleared)
  /// <summary>
  /// Only -1 or +1 are meaningful directions.
  /// </summary>
  [FieldOffset(538)] public short ReorderColumnDir; // -1 or +1
  [FieldOffset(540)] public short LeftMostEnabledColumn; // Index of left-most non-hidden column.
  [FieldOffset(542)] public short RightMostEnabledColumn; // Index of right-most non-hidden column.
  [FieldOffset(544)] public short LeftMostStretchedColumn; // Index of left-most stretched column.
  [FieldOffset(546)] public short RightMostStretchedColumn; // Index of right-most stretched column.
  /// <summary>
  /// -1 means the menu was opened outside any column.
  /// </summary>
  [FieldOffset(548)] public short ContextPopupColumn; // Column right-clicked on, of -1 if opening context menu from a neutral/empty spot
  [FieldOffset(550)] public short FreezeRowsRequest; // Requested frozen rows count
  /// <summary>
  /// Falls to 0 when there is no scroll offset, even if FreezeRowsRequest is non-zero.
  /// </summary>
  [FieldOffset(552)] public short FreezeRowsCount; // Actual frozen row count (== FreezeRowsRequest, or == 0 when no scrolling offset)
  [FieldOffset(554)] public short FreezeColumnsRequest; // Requested frozen columns count
  [FieldOffset(556)] public short FreezeColumnsCount; // Actual frozen columns count (== FreezeColumnsRequest, or == 0 when no scrolling offset)
  [FieldOffset(558)] public short RowCellDataCurrent; // Index of current RowCellData[] entry in current row
  /// <summary>
  /// Draw channel indices are 16-bit, so channel count must fit in a ushort.
  /// </summary>
  [FieldOffset(560)] public ushort DummyDrawChannel; // Redirect non-visible columns here.
  [FieldOffset(562)] public ushort Bg2DrawChannelCurrent; // For Selectable() and other widgets drawing across columns after the freezing line. Index within DrawSplitter.Channels[]
  [FieldOffset(564)] public ushort Bg2DrawChannelUnfrozen;
  /// <summary>
  /// Single signed byte holding a nav layer value.
  /// </summary>
  [FieldOffset(566)] public sbyte NavLayer; // Nav layer of the OuterRect (and usually the cells bg rects, but those extends to inner rect)
  [FieldOffset(567)] public Bool8 IsLayoutLocked; // Set by TableUpdateLayout() which is called when beginning the first row.
  [FieldOffset(568)] public Bool8 IsInsideRow; // Set when inside TableBeginRow()/TableEndRow().
  [FieldOffset(569)] public Bool8 IsInitializing;
  [FieldOffset(570)] public Bool8 IsSortSpecsDirty;
  /// <summary>
  /// Bool8 flags each take one byte, filling 567 to 586 before padding to 592.
  /// </summary>
  [FieldOffset(571)] public Bool8 IsUsingHeaders; // Set when the first row had the ImGuiTableRowFlags_Headers flag.
  [FieldOffset(572)] public Bool8 IsContextPopupOpen; // Set when default context menu is open (also see: ContextPopupColumn, InstanceInteracted).
  [FieldOffset(573)] public Bool8 DisableDefaultContextMenu; // Set when user called TableSetupColumn() to create their own context menu.
  [FieldOffset(574)] public Bool8 IsSettingsRequestLoad;
  [FieldOffset(575)] public Bool8 IsSettingsDirty; // Set when table settings have changed and needs to be reported into ImGuiTableSetttings data.
  [FieldOffset(576)] public Bool8 IsDefaultDisplayOrder; // Set when display order is unchanged from default (DisplayOrder contains 0...Count-1)
  [FieldOffset(577)] public Bool8 IsResetAllRequest;
  [FieldOffset(578)] public Bool8 IsResetDisplayOrderRequest;
  [FieldOffset(579)] public Bool8 IsUnfrozenRows; // Set when we got past the frozen row.
  [FieldOffset(580)] public Bool8 IsDefaultSizingPolicy; // Set if user didn't explicitly set a sizing policy in BeginTable()
  [FieldOffset(581)] public Bool8 IsActiveIdAliveBeforeTable;
  [FieldOffset(582)] public Bool8 IsActiveIdInTable;
  [FieldOffset(583)] public Bool8 HasScrollbarYCurr; // Whether ANY instance of this table had a vertical scrollbar during the current frame.
  [FieldOffset(584)] public Bool8 HasScrollbarYPrev; // Whether ANY instance of this table had a vertical scrollbar during the previous.
  [FieldOffset(585)] public Bool8 MemoryCompacted;
  /// <summary>
  /// Saved before per-column changes to InnerWindow's SkipItems so it can be restored afterwards.
  /// </summary>
  [FieldOffset(586)] public Bool8 HostSkipItems; // Backup of InnerWindow->SkipItem at the end of BeginTable(), because we will overwrite InnerWindow->SkipItem on a per-column basis
}
