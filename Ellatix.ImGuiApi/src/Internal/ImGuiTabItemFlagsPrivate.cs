namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Bits 0 to 8 are the public-style flags; internal ones start at bit 20.
/// </summary>
public enum ImGuiTabItemFlagsPrivate {
  None = 0,
  UnsavedDocument = 1 << 0, // Append '*' to title without affecting the ID, as a convenience to avoid using the ### operator. Also: tab is selected on closure and closure is deferred by one frame to allow code to undo it without flicker.
  SetSelected = 1 << 1, // Trigger flag to programmatically make the tab selected when calling BeginTabItem()
  NoCloseWithMiddleMouseButton = 1 << 2, // Disable behavior of closing tabs (that are submitted with p_open != NULL) with middle mouse button. You may handle this behavior manually on user's side with if (IsItemHovered() && IsMouseClicked(2)) *p_open = false.
  NoPushId = 1 << 3, // Don't call PushID()/PopID() on BeginTabItem()/EndTabItem()
  NoTooltip = 1 << 4, // Disable tooltip for the given tab
  NoReorder = 1 << 5, // Disable reordering this tab or having another tab cross over this tab
  Leading = 1 << 6, // Enforce the tab position to the left of the tab bar (after the tab list popup button)
  Trailing = 1 << 7, // Enforce the tab position to the right of the tab bar (before the scrolling buttons)
  NoAssumedClosure = 1 << 8, // Tab is selected when trying to close + closure is not immediately assumed (will wait for user to stop submitting the tab). Otherwise closure is assumed when pressing the X, so if you keep submitting the tab may reappear at end of tab bar.

  /// <summary>
  /// Leading | Trailing is 64 + 128 = 192; a tab in neither section is the middle, unsorted group.
  /// </summary>
  SectionMask = Leading | Trailing,
  /// <summary>
  /// No comment on this bit; its meaning is not defined by these values.
  /// </summary>
  NoCloseButton = 1 << 20,
  Button = 1 << 21, // [Internal] Tab item is displayed as a button but not part of tab bar.
  Invisible = 1 << 22, // [Internal] Tab item won't be displayed at all.
  /// <summary>
  /// Set when neither Leading nor Trailing was given, so the three section states stay exclusive.
  /// </summary>
  Unsorted = 1 << 23 // [Internal] Tab item is created without ImGuiTabItemFlags_Leading or ImGuiTabItemFlags_Trailing
}
