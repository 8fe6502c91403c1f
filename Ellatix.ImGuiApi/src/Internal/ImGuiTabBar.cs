using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Private API
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 176)]
public struct ImGuiTabBar {
  /// <summary>
  /// Offsets from here on must match the native tab bar layout, 176 bytes in total.
  /// </summary>
  [FieldOffset(0)] public ImGuiWindowPtr Window;
  [FieldOffset(8)] public ImVector<ImGuiTabItem> Tabs;
  [FieldOffset(24)] public ImGuiTabBarFlags Flags;
  [FieldOffset(28)] public ImGuiID ID;

  /// <summary>
  /// Selected tab/window.
  /// </summary>
  [FieldOffset(32)] public ImGuiID SelectedTabId;

  /// <summary>
  /// Next selected tab/window. Will also trigger a scrolling animation.
  /// </summary>
  [FieldOffset(36)] public ImGuiID NextSelectedTabId;

  /// <summary>
  /// Can occasionally be != SelectedTabId (e.g. when previewing contents for CTRL+TAB preview).
  /// </summary>
  [FieldOffset(40)] public ImGuiID VisibleTabId;
  /// <summary>
  /// Frame counters; comparing CurrFrameVisible with PrevFrameVisible tells whether the bar was
  /// shown last frame.
  /// </summary>
  [FieldOffset(44)] public int CurrFrameVisible;
  [FieldOffset(48)] public int PrevFrameVisible;
  /// <summary>
  /// A floatRect takes 16 bytes, so the next field starts at 52 + 16 = 68.
  /// </summary>
  [FieldOffset(52)] public floatRect BarRect;
  [FieldOffset(68)] public float BarRectPrevWidth; // Probably baggage, using BarRect.GetWidth() instead.
  [FieldOffset(72)] public float CurrTabsContentsHeight;
  [FieldOffset(76)] public float PrevTabsContentsHeight; // Record the height of contents submitted below the tab bar
  [FieldOffset(80)] public float WidthAllTabs; // Actual width of all tabs (locked during layout)
  [FieldOffset(84)] public float WidthAllTabsIdeal; // Ideal width if all tabs were visible and not clipped

  /// <summary>
  /// Horizontal scrolling, whole bar.
  /// </summary>
  [FieldOffset(88)] public float ScrollingAnim;

  [FieldOffset(92)] public float ScrollingTarget;
  [FieldOffset(96)] public float ScrollingTargetDistToVisibility;
  [FieldOffset(100)] public float ScrollingSpeed;
  [FieldOffset(104)] public float ScrollingRectMinX;
  [FieldOffset(108)] public float ScrollingRectMaxX;
  [FieldOffset(112)] public float SeparatorMinX;
  [FieldOffset(116)] public float SeparatorMaxX;
  [FieldOffset(120)] public ImGuiID ReorderRequestTabId;
  /// <summary>
  /// Signed so a reorder can move a tab left (negative) or right (positive).
  /// </summary>
  [FieldOffset(124)] public short ReorderRequestOffset;
  /// <summary>
  /// Signed byte, so the count tops out at 127.
  /// </summary>
  [FieldOffset(126)] public sbyte BeginCount;
  [FieldOffset(127)] public Bool8 WantLayout;
  [FieldOffset(128)] public Bool8 VisibleTabWasSubmitted;
  [FieldOffset(129)] public Bool8 TabsAddedNew; // Set to true when a new tab item or button has been added to the tab bar during last frame
  [FieldOffset(130)] public Bool8 ScrollButtonEnabled;
  /// <summary>
  /// Short counters; tab counts and indices must fit in 16 bits.
  /// </summary>
  [FieldOffset(132)] public short TabsActiveCount; // Number of tabs submitted this frame.
  [FieldOffset(134)] public short LastTabItemIdx; // Index of last BeginTabItem() tab for use by EndTabItem()
  [FieldOffset(136)] public float ItemSpacingY;
  /// <summary>
  /// Two floats, 8 bytes; BackupCursorPos follows at 148.
  /// </summary>
  [FieldOffset(140)] public float2 FramePadding; // style.FramePadding locked at the time of BeginTabBarEx()
  [FieldOffset(148)] public float2 BackupCursorPos;
  /// <summary>
  /// Starts at 160 and fills the remaining 16 bytes up to the declared size 176.
  /// </summary>
  [FieldOffset(160)] public ImGuiTextBuffer TabsNames; // For non-docking tab bar we re-append names in a contiguous buffer.
}
