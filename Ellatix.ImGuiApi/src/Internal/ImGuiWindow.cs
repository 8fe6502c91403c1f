using System.Runtime.InteropServices;
using Ellatix.Core;
using Ellatix.ImGuiApi.Internal.InlineArrays;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Native window layout of exactly 1224 bytes. Each FieldOffset must match the native struct, or
/// every field after a mistake reads the wrong memory.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 1224)]
public struct ImGuiWindow
{
    /// <summary>
    /// A pointer at byte 0. Pointer fields in this struct are 8 bytes, so the layout assumes a
    /// 64-bit process.
    /// </summary>
    [FieldOffset(0)] public ImGuiContextPtr Ctx;                        // Parent context (needed to access inner data)
    /// <summary>
    /// Name bytes are owned by the window. NameBufLen holds the buffer length.
    /// </summary>
    [FieldOffset(8)] public Ptr<byte> Name;                       // Window name, owned by the window.

    // Members
    [FieldOffset(16)] public ImGuiID ID;                         // == ImHashStr(Name)
    [FieldOffset(20)] public ImGuiWindowFlags Flags;              // See enum ImGuiWindowFlags_
    [FieldOffset(24)] public ImGuiWindowFlags FlagsPreviousFrame;
    [FieldOffset(28)] public ImGuiChildFlags ChildFlags;                   // Set when window is a child window. See enum ImGuiChildFlags_
    [FieldOffset(32)] public ImGuiWindowClass WindowClass;                  // Advanced users only. Set with SetNextWindowClass()
    /// <summary>
    /// Pointer at byte 64. The backup id at 72 and position at 76 stay readable when this pointer
    /// is not maintained.
    /// </summary>
    [FieldOffset(64)] public ImGuiViewportPPtr Viewport;                     // Always maintained when window is active, not only when visible.
    [FieldOffset(64 + 8)] public ImGuiID ViewportId;                 // We backup the viewport id (since the viewport may disappear or never be created if the window is inactive)
    [FieldOffset(64 + 8 + 4)] public float2 ViewportPos;                 // We backup the viewport position (since the viewport may disappear or never be created if the window is inactive)
    /// <summary>
    /// Byte 84, written as 64 + 16 + 4; the next field resumes 8-aligned at 88.
    /// </summary>
    [FieldOffset(64 + 16 + 4)] public int ViewportAllowPlatformMonitorExtend; // Reset to -1 every frame (index is guaranteed to be valid between NewFrame..EndFrame), only used in the Appearing frame of a tooltip/popup to enforce clamping to a given monitor
    [FieldOffset(64 + 24)] public float2 Pos;                        // Current position in absolute screen space (includes window title bar)
    [FieldOffset(64 + 32)] public float2 Size;                       // Current size (==Hidden ? SizeHidden : IsCollapsed ? TitleBarSize : SizeFull)
    [FieldOffset(64 + 40)] public float2 SizeFull;                   // Size when non collapsed
    [FieldOffset(64 + 48)] public float2 ContentSize;                // Size of contents/scrollable client area (calculated from the extents reach of the cursor) from previous frame. Does not include window decoration or window padding.
    [FieldOffset(64 + 56)] public float2 ContentSizeIdeal;
    /// <summary>
    /// Byte 128. WindowPadding follows at 136 as an absolute offset.
    /// </summary>
    [FieldOffset(64 + 64)] public float2 ContentSizeExplicit;        // Explicit content size, against the current limits of the window (-FLT_MAX for undefined axis). Used to calculate ContentSizeIdeal.
    [FieldOffset(136)] public float2 WindowPadding;                 // Window padding at the time of Begin().
    [FieldOffset(144)] public float WindowRounding;                 // Window rounding at the time of Begin(). May be clamped lower to avoid rendering artifacts with title bar, menu bar etc.
    [FieldOffset(148)] public float WindowBorderSize;               // Window border size at the time of Begin().
    [FieldOffset(152)] public float TitleBarHeight;   // Note that those used to be function before 2024/05/28. If you have old code calling TitleBarHeight() you can change it to TitleBarHeight.
    [FieldOffset(156)] public float MenuBarHeight;
    [FieldOffset(160)] public float DecoOuterSizeX1; // Left/Up offsets. Sum of non-scrolling outer decorations (X1 generally == 0.0f. Y1 generally = TitleBarHeight + MenuBarHeight). Locked during Begin().
    [FieldOffset(164)] public float DecoOuterSizeY1;
    [FieldOffset(168)] public float DecoOuterSizeX2; // Right/Down offsets (X2 generally == ScrollbarSize.x, Y2 == ScrollbarSizes.y).
    [FieldOffset(172)] public float DecoOuterSizeY2;
    [FieldOffset(176)] public float DecoInnerSizeX1; // Applied AFTER/OVER InnerRect. Specialized for Tables as they use specialized form of clipping and frozen rows/columns are inside InnerRect (and not part of regular decoration sizes).
    [FieldOffset(180)] public float DecoInnerSizeY1;
    /// <summary>
    /// Length of the buffer Name points to.
    /// </summary>
    [FieldOffset(184)] public int NameBufLen;
    [FieldOffset(188)] public ImGuiID MoveId;                       // == window.GetID("#MOVE")
    [FieldOffset(192)] public ImGuiID TabId;                        // == window.GetID("#TAB")
    [FieldOffset(196)] public ImGuiID ChildId;                      // ID of corresponding item in parent window (for navigation to return from child window to parent window)
    [FieldOffset(200)] public ImGuiID PopupId;                      // ID in the popup stack when this window is used as a popup/menu (because we use generic Name/ID for recycling)
    [FieldOffset(204)] public float2 Scroll;
    [FieldOffset(212)] public float2 ScrollMax;
    /// <summary>
    /// A FLT_MAX component means no change is requested on that axis.
    /// </summary>
    [FieldOffset(220)] public float2 ScrollTarget;                  // target scroll position. stored as cursor position with scrolling canceled out, so the highest point is always 0.0f. (FLT_MAX for no change)
    [FieldOffset(228)] public float2 ScrollTargetCenterRatio;       // 0.0f = scroll so that target position is at top, 0.5f = scroll so that target position is centered
    [FieldOffset(236)] public float2 ScrollTargetEdgeSnapDist;      // 0.0f = no snapping, >0.0f snapping threshold
    /// <summary>
    /// The axes are crossed: x is the width of the vertical bar and y is the height of the
    /// horizontal bar.
    /// </summary>
    [FieldOffset(244)] public float2 ScrollbarSizes;                // Size taken by each scrollbars on their smaller axis. Pay attention! ScrollbarSizes.x == width of the vertical scrollbar, ScrollbarSizes.y = height of the horizontal scrollbar.
    [FieldOffset(252)] public Bool8 ScrollbarX;          // Are scrollbars visible?
    [FieldOffset(253)] public Bool8 ScrollbarY;
    [FieldOffset(254)] public Bool8 ScrollbarXStabilizeEnabled;
    /// <summary>
    /// Plain byte, not Bool8; it holds a history value rather than a single true/false.
    /// </summary>
    [FieldOffset(255)] public byte ScrollbarXStabilizeToggledHistory;
    [FieldOffset(256)] public Bool8 ViewportOwned;
    [FieldOffset(257)] public Bool8 Active;                          // Set to true on Begin(), unless Collapsed. Exactly equivalent to checking (WasActive && !Hidden)
    [FieldOffset(258)] public Bool8 WasActive;
    [FieldOffset(259)] public Bool8 WriteAccessed;                   // Set to true when any widget access the current window
    [FieldOffset(260)] public Bool8 Collapsed;                       // Set when collapsing window to become only title-bar
    [FieldOffset(261)] public Bool8 WantCollapseToggle;
    [FieldOffset(262)] public Bool8 SkipItems;                       // Set when items can safely be all clipped (e.g. window not visible or collapsed)
    [FieldOffset(263)] public Bool8 SkipRefresh;                     // [EXPERIMENTAL] Reuse previous frame drawn contents, Begin() returns false.
    [FieldOffset(264)] public Bool8 Appearing;                       // Set during the frame where the window is appearing (or re-appearing)
    [FieldOffset(265)] public Bool8 Hidden;                          // Do not display (== HiddenFrames*** > 0)
    [FieldOffset(266)] public Bool8 IsFallbackWindow;                // Set on the "Debug##Default" window.
    [FieldOffset(267)] public Bool8 IsExplicitChild;                 // Set when passed _ChildWindow, left to false by BeginDocked()
    [FieldOffset(268)] public Bool8 HasCloseButton;                  // Set when the window has a close button (p_open != NULL)
    /// <summary>
    /// Plain bytes at 269 and 270. Byte 271 is padding before the short at 272.
    /// </summary>
    [FieldOffset(269)] public byte ResizeBorderHovered;
    [FieldOffset(269 + 1)] public byte ResizeBorderHeld;
    [FieldOffset(272)] public short BeginCount;                      // Number of Begin() during the current frame (generally 0 or 1, 1+ if appending via multiple Begin/End pairs)
    [FieldOffset(272 + 2)] public short BeginCountPreviousFrame;     // Number of Begin() during the previous frame
    [FieldOffset(276)] public short BeginOrderWithinParent;          // Begin() order within immediate parent window, if we are a child window. Otherwise 0.
    [FieldOffset(276 + 2)] public short BeginOrderWithinContext;     // Begin() order within entire imgui context. This is mostly used for debugging submission order related issues.
    /// <summary>
    /// 277 + 3 = 280; FocusOrder takes bytes 280 to 282.
    /// </summary>
    [FieldOffset(277 + 3)] public short FocusOrder; 
    [FieldOffset(282)] public sbyte AutoFitFramesX;
    [FieldOffset(282 + 1)] public sbyte AutoFitFramesY;
    [FieldOffset(282 + 2)] public Bool8 AutoFitOnlyGrows;
    /// <summary>
    /// Byte 288 after 3 padding bytes following AutoFitOnlyGrows at 284.
    /// </summary>
    [FieldOffset(288)] public ImGuiDir AutoPosLastDirection;
    /// <summary>
    /// Signed bytes: frame counts are limited to 127.
    /// </summary>
    [FieldOffset(292)] public sbyte HiddenFramesCanSkipItems;        // Hide the window for N frames
    [FieldOffset(292 + 1)] public sbyte HiddenFramesCannotSkipItems; // Hide the window for N frames while allowing items to be submitted so we can measure their size
    [FieldOffset(292 + 2)] public sbyte HiddenFramesForRenderOnly;   // Hide the window until frame N at Render() time only
    [FieldOffset(292 + 3)] public sbyte DisableInputsFrames;         // Disable window interactions for N frames
    /// <summary>
    /// Native code packs the four conditions as 8-bit fields of one int, so each is stored in one
    /// byte, 296 to 299, and read back as an ImGuiCond.
    /// </summary>
    [FieldOffset(296)] private byte _setWindowPosAllowFlags;
    [FieldOffset(296 + 1)] private byte _setWindowSizeAllowFlags;
    [FieldOffset(296 + 2)] private byte _setWindowCollapsedAllowFlags;
    [FieldOffset(296 + 3)] private byte _setWindowDockAllowFlags;
    public ImGuiCond SetWindowPosAllowFlags { get => (ImGuiCond)_setWindowPosAllowFlags; set => _setWindowPosAllowFlags = (byte)value; }      // store allowed conditions for SetNextWindowPos() so two calls to SetNextWindowPos() and SetWindowPos() don't conflict
    public ImGuiCond SetWindowSizeAllowFlags { get => (ImGuiCond)_setWindowSizeAllowFlags; set => _setWindowSizeAllowFlags = (byte)value; } // store allowed conditions for SetNextWindowSize() so two calls to SetNextWindowSize() and SetWindowSize() don't conflict
    public ImGuiCond SetWindowCollapsedAllowFlags { get => (ImGuiCond)_setWindowCollapsedAllowFlags; set => _setWindowCollapsedAllowFlags = (byte)value; } // store allowed conditions for SetNextWindowCollapsed() so two calls to SetNextWindowCollapsed() and SetWindowCollapsed() don't conflict
    public ImGuiCond SetWindowDockAllowFlags { get => (ImGuiCond)_setWindowDockAllowFlags; set => _setWindowDockAllowFlags = (byte)value; } // store allowed conditions for SetNextWindowDock() so two calls to SetNextWindowDock() don't conflict
    [FieldOffset(300)] public float2 SetWindowPosVal;                // store window position when using a non-zero Pivot (position set needs to be processed when we know the window size)
    /// <summary>
    /// Example: (0.5, 0.5) with SetWindowPosVal (100, 100) centers the window on (100, 100).
    /// </summary>
    [FieldOffset(300 + 8)] public float2 SetWindowPosPivot;              // store window pivot for positioning. ImVec2(0, 0) when positioning from top-left corner; ImVec2(0.5f, 0.5f) for centering; ImVec2(1, 1) for bottom right.
    /// <summary>
    /// ImVector header of 16 bytes at 320, after 4 bytes of padding from 316.
    /// </summary>
    [FieldOffset(320)] public ImVector<uint> IDStack;                    // ID stack. ID are hashes seeded with the value at the top of the stack. (In theory this should be in the TempData structure)
    /// <summary>
    /// Embedded by value: 272 bytes (ImGuiWindowTempData), from 336 to 608.
    /// </summary>
    [FieldOffset(336)] public ImGuiWindowTempData DC;                            // Temporary per-window data, reset at the beginning of the frame. This used to be called ImGuiDrawContext, hence the DC variable name in ImGuiWindow.

    /// <summary>
    /// Seven 16-byte rectangles run back to back from 608 to 720.
    /// </summary>
    [FieldOffset(608)] public floatRect OuterRectClipped;                // == WindowRect just after setup in Begin(). == window->Rect() for root window.
    [FieldOffset(624)] public floatRect InnerRect;                       // Inner rectangle (omit title bar, menu bar, scroll bar)
    [FieldOffset(640)] public floatRect InnerClipRect;                   // == InnerRect shrunk by WindowPadding*0.5f on each side, clipped within viewport or parent clip rect.
    [FieldOffset(656)] public floatRect WorkRect;                        // Initially covers the whole scrolling region. Reduced by containers e.g columns/tables when active. Shrunk by WindowPadding*1.0f on each side. This is meant to replace ContentRegionRect over time (from 1.71+ onward).
    [FieldOffset(672)] public floatRect ParentWorkRect;                  // Backup of WorkRect before entering a container such as columns/tables. Used by e.g. SpanAllColumns functions to easily access. Stacked containers are responsible for maintaining this.
    [FieldOffset(688)] public floatRect ClipRect;                        // Current clipping/scissoring rectangle, evolve as we are using PushClipRect(), etc. == DrawList->clip_rect_stack.back().
    [FieldOffset(704)] public floatRect ContentRegionRect;

    // Hit testing
    [FieldOffset(720)] public short2 HitTestHoleSize;
    [FieldOffset(720 + 4)] public short2 HitTestHoleOffset;

    // Miscellaneous
    [FieldOffset(728)] public int LastFrameActive;                   // Last frame number the window was Active.
    [FieldOffset(732)] public int LastFrameJustFocused;              // Last frame number the window was made Focused.
    [FieldOffset(736)] public float LastTimeActive;                  // Last timestamp the window was Active (using float as we don't need high precision there)
    [FieldOffset(740)] public float ItemWidthDefault;
    [FieldOffset(744)] public ImGuiStorage StateStorage;                    // Persistent per-window storage (stateful widgets have their state stored here)
    /// <summary>
    /// Indexed by position (0 to Count-1) or looked up by columns ID.
    /// </summary>
    [FieldOffset(760)] public ImVector<ImGuiOldColumns> ColumnsStorage;                // State is stored per Columns ID once the number of columns goes above 2. Use either index (0...Count-1) or unique ID to access those.
    [FieldOffset(776)] public float FontWindowScale;                // User-utilized scale factor for fonts.
    [FieldOffset(780)] public float FontWindowScaleParents;
    [FieldOffset(784)] public float FontRefSize;                    // == ImFontAtlas::RefSize of current font at the time of the last Begin() call on this window.
    /// <summary>
    /// Stays valid only while the settings array grows from the back and is never reordered.
    /// </summary>
    [FieldOffset(788)] public int SettingsOffset;                   // Offset into SettingsWindows[] (offsets are always valid as we only grow the array from the back)
    [FieldOffset(792)] public ImDrawListPtr DrawList;
    /// <summary>
    /// The window's own draw list, embedded by value from 800 to 1024. DrawList at 792 is a
    /// separate pointer field.
    /// </summary>
    [FieldOffset(792 + 8)] public ImDrawList DrawListInst;
    /// <summary>
    /// Parent and root pointers are eight 8-byte fields from 1024 to 1088.
    /// </summary>
    [FieldOffset(1024)] public ImGuiWindowPtr ParentWindow;                     // If we are a child _or_ popup _or_ docked window, this is pointing to our parent. Otherwise NULL.
    [FieldOffset(1024 + 8)] public ImGuiWindowPtr ParentWindowInBeginStack;
    [FieldOffset(1024 + 16)] public ImGuiWindowPtr RootWindow;                      // Point to ourself or first ancestor that is not a child window. Doesn't cross through popups/dock nodes.
    [FieldOffset(1024 + 24)] public ImGuiWindowPtr RootWindowPopupTree;
    [FieldOffset(1024 + 32)] public ImGuiWindowPtr RootWindowDockTree;
    [FieldOffset(1024 + 40)] public ImGuiWindowPtr RootWindowForTitleBarHighlight;  // Point to ourself or first ancestor which will display TitleBgActive color when this window is active.
    [FieldOffset(1024 + 48)] public ImGuiWindowPtr RootWindowForNav;                // Point to ourself or first ancestor which doesn't have the NavFlattened flag. Doesn't cross through popup/dock boundaries.
    [FieldOffset(1024 + 56)] public ImGuiWindowPtr ParentWindowForFocusRoute;
    [FieldOffset(1024 + 64)] public ImGuiWindowPtr NavLastChildNavWindow;           // When going to the menu bar, we remember the child window we came from. (This could probably be made implicit if we kept g.Windows sorted by last focused including child window.)
    /// <summary>
    /// Two ids, one per navigation layer (0 = main, 1 = menu), as in the layer layout of
    /// DC.NavLayerCurrent.
    /// </summary>
    [FieldOffset(1024 + 72)] public ImGuiID_2 NavLastIds;
    /// <summary>
    /// Two 16-byte rectangles (1104 to 1136), one per navigation layer.
    /// </summary>
    [FieldOffset(1024 + 80)] public floatRect_2 NavRectRel;                        // Reference rectangle, in window relative space
    /// <summary>
    /// Two float2 values (1136 to 1152). A component reset to FLT_MAX means no preferred position.
    /// </summary>
    [FieldOffset(1024 + 112)] public float2_2 NavPreferredScoringPosRel;         // Preferred X/Y position updated when moving on a given axis, reset to FLT_MAX.
    [FieldOffset(1024 + 128)] public ImGuiID NavRootFocusScopeId;                   // Focus Scope ID at the time of Begin()
    [FieldOffset(1024 + 132)] public int MemoryDrawListIdxCapacity;               // Backup of last idx/vtx count, so when waking up the window we can preallocate and avoid iterative alloc/copy
    [FieldOffset(1024 + 136)] public int MemoryDrawListVtxCapacity;
    /// <summary>
    /// Bytes 1165 to 1166. DockOrder at 1166 follows as a short.
    /// </summary>
    [FieldOffset(1024 + 140)] public Bool8 MemoryCompacted;                        // Set when window extraneous data have been garbage collected
    /// <summary>
    /// Byte 1165 holds four native one-bit fields: DockIsActive, DockNodeIsVisible, DockTabIsVisible
    /// and DockTabWantClose in bits 0..3. Each property below reads and writes only its own bit.
    /// </summary>
    [FieldOffset(1024 + 141)] private byte _dockBits;
    public Bool8 DockIsActive { get => GetDockBit(0); set => SetDockBit(0, value); }           // When docking artifacts are actually visible. When this is set, DockNode is guaranteed to be != NULL. ~~ (DockNode != NULL) && (DockNode->Windows.Size > 1).
    public Bool8 DockNodeIsVisible { get => GetDockBit(1); set => SetDockBit(1, value); }
    public Bool8 DockTabIsVisible { get => GetDockBit(2); set => SetDockBit(2, value); }       // Is our window visible this frame? ~~ is the corresponding tab selected?
    public Bool8 DockTabWantClose { get => GetDockBit(3); set => SetDockBit(3, value); }
    [FieldOffset(1024 + 142)] public short DockOrder;                              // Order of the last time the window was visible within its DockNode. This is used to reorder windows that are reappearing on the same frame. Same value between windows that were active and windows that were none are possible.
    /// <summary>
    /// 32-byte block of eight colors, 1168 to 1200.
    /// </summary>
    [FieldOffset(1024 + 144)] public ImGuiWindowDockStyle DockStyle;
    [FieldOffset(1024 + 176)] public ImGuiDockNodePtr DockNode;                     // Which node are we docked into. Important: Prefer testing DockIsActive in many cases as this will still be set when the dock node is hidden.
    [FieldOffset(1024 + 184)] public ImGuiDockNodePtr DockNodeAsHost;               // Which node are we owning (for parent windows)
    /// <summary>
    /// Byte 1216. The last 4 bytes up to 1224 are padding.
    /// </summary>
    [FieldOffset(1024 + 192)] public ImGuiID DockId;                                // Backup of last valid DockNode->ID, so single window remember their dock node id even when they are not bound any more

    private bool GetDockBit(int bit) => (_dockBits & (1 << bit)) != 0;
    private void SetDockBit(int bit, bool value) => _dockBits = (byte)(value ? _dockBits | (1 << bit) : _dockBits & ~(1 << bit));
}
