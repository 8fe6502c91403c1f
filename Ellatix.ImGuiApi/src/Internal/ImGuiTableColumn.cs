using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Column layout of 116 bytes; offsets must match the native struct.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 116)]
public struct ImGuiTableColumn {
  [FieldOffset(0)] public ImGuiTableColumnFlags Flags; // Flags after some patching (not directly same as provided by user). See ImGuiTableColumnFlags_
  /// <summary>
  /// May differ from WidthRequest in both directions because minimum widths and shrinking both win
  /// over the request.
  /// </summary>
  [FieldOffset(4)] public float WidthGiven; // Final/actual width visible == (MaxX - MinX), locked in TableUpdateLayout(). May be > WidthRequest to honor minimum width, may be < WidthRequest to honor shrinking columns down in tight space.
  [FieldOffset(8)] public float MinX; // Absolute positions
  [FieldOffset(12)] public float MaxX;
  /// <summary>
  /// For stretch columns this is recomputed every frame from StretchWeight, so writing it there has
  /// no lasting effect.
  /// </summary>
  [FieldOffset(16)] public float WidthRequest; // Master width absolute value when !(Flags & _WidthStretch). When Stretch this is derived every frame from StretchWeight in TableUpdateLayout()
  [FieldOffset(20)] public float WidthAuto; // Automatic width
  [FieldOffset(24)] public float WidthMax; // Maximum width
  [FieldOffset(28)] public float StretchWeight; // Master width weight when (Flags & _WidthStretch). Often around ~1.0f initially.
  /// <summary>
  /// Width values here exclude cell padding, while WidthGiven includes the full column span.
  /// </summary>
  [FieldOffset(32)] public float InitStretchWeightOrWidth; // Value passed to TableSetupColumn(). For Width it is a content width (_without padding_).
  [FieldOffset(36)] public floatRect ClipRect;
  [FieldOffset(52)] public ImGuiID UserID; // Optional, value passed to TableSetupColumn()
  /// <summary>
  /// Roughly MinX + CellPaddingX + CellSpacingX1; e.g. MinX 100, padding 4 and spacing 1 give a
  /// start near 105.
  /// </summary>
  [FieldOffset(56)] public float WorkMinX; // Contents region min ~(MinX + CellPaddingX + CellSpacingX1) == cursor start position when entering column
  [FieldOffset(60)] public float WorkMaxX; // Contents region max ~(MaxX - CellPaddingX - CellSpacingX2)
  [FieldOffset(64)] public float ItemWidth; // Current item width for the column, preserved across rows
  [FieldOffset(68)] public float ContentMaxXFrozen; // Contents maximum position for frozen rows (apart from headers), from which we can infer content width.
  [FieldOffset(72)] public float ContentMaxXUnfrozen;
  [FieldOffset(76)] public float ContentMaxXHeadersUsed; // Contents maximum position for headers rows (regardless of freezing). TableHeader() automatically softclip itself + report ideal desired size, to avoid creating extraneous draw calls
  [FieldOffset(80)] public float ContentMaxXHeadersIdeal;
  [FieldOffset(84)] public short NameOffset; // Offset into parent ColumnsNames[]
  /// <summary>
  /// Column index and display order can differ once columns are reordered.
  /// </summary>
  [FieldOffset(86)] public short DisplayOrder; // Index within Table's IndexToDisplayOrder[] (column may be reordered by users)
  [FieldOffset(88)] public short IndexWithinEnabledSet; // Index within enabled/visible set (<= IndexToDisplayOrder)
  /// <summary>
  /// -1 marks the ends of the enabled-column chain, for both Prev and Next.
  /// </summary>
  [FieldOffset(90)] public short PrevEnabledColumn; // Index of prev enabled/visible column within Columns[], -1 if first enabled/visible column
  [FieldOffset(92)] public short NextEnabledColumn; // Index of next enabled/visible column within Columns[], -1 if last enabled/visible column
  /// <summary>
  /// -1 means not sorted; 0 is the only order in single-sort mode.
  /// </summary>
  [FieldOffset(94)] public short SortOrder; // Index of this column within sort specs, -1 if not sorting on this column, 0 for single-sort, may be >0 on multi-sort
  [FieldOffset(96)] public ushort DrawChannelCurrent; // Index within DrawSplitter.Channels[]
  [FieldOffset(98)] public ushort DrawChannelFrozen; // Draw channels for frozen rows (often headers)
  [FieldOffset(100)] public ushort DrawChannelUnfrozen; // Draw channels for unfrozen rows
  /// <summary>
  /// Derived from IsUserEnabled and the Disabled flag, not set on its own.
  /// </summary>
  [FieldOffset(102)] public Bool8 IsEnabled; // IsUserEnabled && (Flags & ImGuiTableColumnFlags_Disabled) == 0
  [FieldOffset(103)] public Bool8 IsUserEnabled; // Is the column not marked Hidden by the user? (set by user every frame)
  [FieldOffset(104)] public Bool8 IsUserEnabledNextFrame;
  [FieldOffset(105)] public Bool8 IsVisibleX; // Is actually in view (e.g. overlapping the host window clipping rectangle, not scrolled).
  [FieldOffset(106)] public Bool8 IsVisibleY;
  [FieldOffset(107)] public Bool8 IsRequestOutput; // Return value for TableSetColumnIndex() / TableNextColumn(): whether we request user to output contents or not.
  [FieldOffset(108)] public Bool8 IsSkipItems; // Do we want item submissions to this column to be accepted?
  [FieldOffset(109)] public Bool8 IsPreserveWidthAuto;
  [FieldOffset(110)] public sbyte NavLayerCurrent; // ImGuiNavLayer in 1 byte
  /// <summary>
  /// Each of the 8 bits stands for one upcoming frame.
  /// </summary>
  [FieldOffset(111)] public byte AutoFitQueue; // Queue of 8 values for the next 8 frames to request auto-fit
  [FieldOffset(112)] public byte CannotSkipItemsQueue; // Queue of 8 values for the next 8 frames to disable Clipped/SkipItem
  /// <summary>
  /// These three byte fields share offset 113, so writing one changes the others.
  /// </summary>
  [FieldOffset(113)] public byte SortDirection; // ImGuiSortDirection_Ascending or ImGuiSortDirection_Descending
  /// <summary>
  /// Shares its byte with SortDirection and SortDirectionsAvailMask; values 0 to 3 are meaningful.
  /// </summary>
  [FieldOffset(113)] public byte SortDirectionsAvailCount; // Number of available sort directions (0 to 3)
  [FieldOffset(113)] public byte SortDirectionsAvailMask; // Mask of available sort directions (1-bit each)
  /// <summary>
  /// Four 2-bit entries fit in this byte, so at most four directions can be listed.
  /// </summary>
  [FieldOffset(114)] public byte SortDirectionsAvailList; // Ordered list of available sort directions (2-bits each)
}
