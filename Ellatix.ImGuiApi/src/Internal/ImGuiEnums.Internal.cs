// Values of Dear ImGui 1.92.2 (docking). Passed straight to the native library, so they must match it exactly.

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Bits 11 to 19 are unassigned here; new members must not take them unless the native enum does.
/// </summary>
[System.Flags]
public enum ImGuiItemStatusFlags : int
{
    None = 0,
    HoveredRect = 1 << 0,
    HasDisplayRect = 1 << 1,
    Edited = 1 << 2,
    ToggledSelection = 1 << 3,
    ToggledOpen = 1 << 4,
    HasDeactivated = 1 << 5,
    Deactivated = 1 << 6,
    HoveredWindow = 1 << 7,
    Visible = 1 << 8,
    HasClipRect = 1 << 9,
    HasShortcut = 1 << 10,
    Openable = 1 << 20,
    Opened = 1 << 21,
    Checkable = 1 << 22,
    Checked = 1 << 23,
    Inputable = 1 << 24,
}

[System.Flags]
public enum ImGuiNextWindowDataFlags : int
{
    None = 0,
    HasPos = 1 << 0,
    HasSize = 1 << 1,
    HasContentSize = 1 << 2,
    HasCollapsed = 1 << 3,
    HasSizeConstraint = 1 << 4,
    HasFocus = 1 << 5,
    HasBgAlpha = 1 << 6,
    HasScroll = 1 << 7,
    HasWindowFlags = 1 << 8,
    HasChildFlags = 1 << 9,
    HasRefreshPolicy = 1 << 10,
    HasViewport = 1 << 11,
    HasDock = 1 << 12,
    HasWindowClass = 1 << 13,
}

public enum ImGuiInputEventType : int
{
    None = 0,
    MousePos = 1,
    MouseWheel = 2,
    MouseButton = 3,
    MouseViewport = 4,
    Key = 5,
    Text = 6,
    Focus = 7,
    /// <summary>
    /// COUNT is the number of event kinds, not an event itself, and must stay last.
    /// </summary>
    COUNT = 8,
}

[System.Flags]
public enum ImGuiScrollFlags : int
{
    None = 0,
    KeepVisibleEdgeX = 1 << 0,
    KeepVisibleEdgeY = 1 << 1,
    KeepVisibleCenterX = 1 << 2,
    KeepVisibleCenterY = 1 << 3,
    AlwaysCenterX = 1 << 4,
    AlwaysCenterY = 1 << 5,
    NoScrollParent = 1 << 6,
    /// <summary>
    /// 0x15 is bits 0, 2 and 4: KeepVisibleEdgeX, KeepVisibleCenterX and AlwaysCenterX; 0x2A is the
    /// matching Y bits.
    /// </summary>
    MaskX_ = 0x15,
    MaskY_ = 0x2A,
}

[System.Flags]
public enum ImGuiNavMoveFlags : int
{
    None = 0,
    LoopX = 1 << 0,
    LoopY = 1 << 1,
    WrapX = 1 << 2,
    WrapY = 1 << 3,
    /// <summary>
    /// 0xF covers LoopX, LoopY, WrapX and WrapY.
    /// </summary>
    WrapMask_ = 0xF,
    AllowCurrentNavId = 1 << 4,
    AlsoScoreVisibleSet = 1 << 5,
    ScrollToEdgeY = 1 << 6,
    Forwarded = 1 << 7,
    DebugNoResult = 1 << 8,
    FocusApi = 1 << 9,
    IsTabbing = 1 << 10,
    IsPageMove = 1 << 11,
    Activate = 1 << 12,
    NoSelect = 1 << 13,
    NoSetNavCursorVisible = 1 << 14,
    NoClearActiveId = 1 << 15,
}

public enum ImGuiLocKey : int
{
    VersionStr = 0,
    TableSizeOne = 1,
    TableSizeAllFit = 2,
    TableSizeAllDefault = 3,
    TableResetOrder = 4,
    WindowingMainMenuBar = 5,
    WindowingPopup = 6,
    WindowingUntitled = 7,
    OpenLink_s = 8,
    CopyLink = 9,
    DockingHideTabBar = 10,
    DockingHoldShiftToDock = 11,
    DockingDragToUndockOrMoveNode = 12,
    /// <summary>
    /// COUNT is one past the last key and is not a key itself.
    /// </summary>
    COUNT = 13,
}

[System.Flags]
public enum ImGuiDebugLogFlags : int
{
    None = 0,
    EventError = 1 << 0,
    EventActiveId = 1 << 1,
    EventFocus = 1 << 2,
    EventPopup = 1 << 3,
    EventNav = 1 << 4,
    EventClipper = 1 << 5,
    EventSelection = 1 << 6,
    EventIO = 1 << 7,
    EventFont = 1 << 8,
    EventInputRouting = 1 << 9,
    EventDocking = 1 << 10,
    EventViewport = 1 << 11,
    /// <summary>
    /// 0xFFF is bits 0 to 11, every Event flag; the Output flags at bits 20 and 21 fall outside it.
    /// </summary>
    EventMask_ = 0xFFF,
    OutputToTTY = 1 << 20,
    OutputToTestEngine = 1 << 21,
}

public enum ImGuiContextHookType : int
{
    NewFramePre = 0,
    NewFramePost = 1,
    EndFramePre = 2,
    EndFramePost = 3,
    RenderPre = 4,
    RenderPost = 5,
    Shutdown = 6,
    PendingRemoval_ = 7,
}
