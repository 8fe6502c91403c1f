namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Storage for one active tab item
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct ImGuiTabItem {
  /// <summary>
  /// Layout of 56 bytes shared with native code; Window at 8 is pointer-aligned.
  /// </summary>
  [FieldOffset(0)] public ImGuiID ID;
  [FieldOffset(4)] public ImGuiTabItemFlags Flags;
  [FieldOffset(8)] public ImGuiWindowPtr Window; // When TabItem is part of a DockNode's TabBar, we hold on to a window.
  [FieldOffset(16)] public int LastFrameVisible;
  [FieldOffset(20)] public int LastFrameSelected; // This allows us to infer an ordered list of the last activated tabs with little maintenance
  /// <summary>
  /// Offset and Width are in pixels along the bar.
  /// </summary>
  [FieldOffset(24)] public float Offset; // Position relative to beginning of tab
  [FieldOffset(28)] public float Width; // Width currently displayed
  [FieldOffset(32)] public float ContentWidth; // Width of label, stored during BeginTabItem() call
  /// <summary>
  /// Treat -1.0f as no requested width, not as a size.
  /// </summary>
  [FieldOffset(36)] public float RequestedWidth; // Width optionally requested by caller, -1.0f is unused
  /// <summary>
  /// Only meaningful when Window is null; it indexes into the owning tab bar's TabsNames.
  /// </summary>
  [FieldOffset(40)] public int NameOffset; // When Window==NULL, offset to name within parent ImGuiTabBar::TabsNames
  [FieldOffset(44)] public short BeginOrder; // BeginTabItem() order, used to re-order tabs after toggling ImGuiTabBarFlags_Reorderable
  /// <summary>
  /// Only trustworthy inside layout; after additions it may not equal the tab's position in Tabs.
  /// </summary>
  [FieldOffset(46)] public short IndexDuringLayout; // Index only used during TabBarLayout(). Tabs gets reordered so 'Tabs[n].IndexDuringLayout == n' but may mismatch during additions.
  [FieldOffset(48)] public Bool8 WantClose; // Marked as closed by SetTabItemClosed()
}
