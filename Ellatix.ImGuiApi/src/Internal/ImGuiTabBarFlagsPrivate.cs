namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Public-style bits occupy 0 to 9; the private bits start at 20 so they never collide.
/// </summary>
public enum ImGuiTabBarFlagsPrivate {
  None = 0,
  Reorderable = 1 << 0, // Allow manually dragging tabs to re-order them + New tabs are appended at the end of list
  AutoSelectNewTabs = 1 << 1, // Automatically select new tabs when they appear
  TabListPopupButton = 1 << 2,
  NoCloseWithMiddleMouseButton = 1 << 3, // Disable behavior of closing tabs (that are submitted with p_open != NULL) with middle mouse button. You can handle this via the TabItemEx() methods.
  NoTabListScrollingButtons = 1 << 4,
  NoTooltip = 1 << 5, // Disable tooltips when hovering a tab
  DrawSelectedOverline = 1 << 6, // Draw selected overline markers over selected tab
  FittingPolicyMixed = 1 << 7, // After a tab is closed: prefer to shrink before scrolling.
  FittingPolicyShrink = 1 << 8, // Shrink tabs when not enough room.
  FittingPolicyScroll = 1 << 9, // Enable scrolling when not enough room.
  /// <summary>
  /// Mixed | Shrink | Scroll is 128 + 256 + 512 = 896; masking with it isolates the fitting policy.
  /// </summary>
  FittingPolicyMask = FittingPolicyMixed | FittingPolicyShrink | FittingPolicyScroll,
  /// <summary>
  /// The default is an alias of Mixed, not a separate bit.
  /// </summary>
  FittingPolicyDefault = FittingPolicyMixed,

  DockNode = 1 << 20, // Part of a dock node [we don't use this in the master branch but it facilitate branch syncing to keep this around]
  /// <summary>
  /// IsFocused and SaveSettings sit next to DockNode at bits 21 and 22.
  /// </summary>
  IsFocused = 1 << 21,
  SaveSettings = 1 << 22
}
