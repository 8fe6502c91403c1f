using System.Runtime.InteropServices;
using Ellatix.Core;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

// Transient per-window data, reset at the beginning of the frame. This used to be called ImGuiDrawContext, hence the DC variable name in ImGuiWindow.
// (That's theory, in practice the delimitation between ImGuiWindow and ImGuiWindowTempData is quite tenuous and could be reconsidered..)
// (This doesn't need a constructor because we zero-clear it as part of ImGuiWindow and all frame-temporary data are setup on Begin)
[StructLayout(LayoutKind.Explicit, Size = sizeof(float) * 68)]
public struct ImGuiWindowTempData
{
    // Layout cursor. This is the maximum cursor range that the user has attempted to use. Lines are processed and stacked on every Newline() call.
    [FieldOffset(0)] public float2 CursorPos;                   // Current emitting position, in absolute coordinates.
    /// <summary>
    /// The temp-data block is 272 bytes (68 floats) and is embedded by value in ImGuiWindow at byte
    /// 336.
    /// </summary>
    [FieldOffset(8)] public float2 CursorPosPrevLine;
    [FieldOffset(16)] public float2 CursorStartPos;              // Initial position after Begin(), generally ~ window position + WindowPadding.
    [FieldOffset(24)] public float2 CursorMaxPos;                // Used to implicitly calculate ContentSize at the beginning of next frame, for scrolling range and auto-resize. Always growing during the frame.
    [FieldOffset(32)] public float2 IdealMaxPos;                 // Used to implicitly calculate ContentSizeIdeal at the beginning of next frame, for auto-resize only. Always growing during the frame.
    /// <summary>
    /// Current line height grows as items are added; PrevLineSize keeps the finished line's size.
    /// </summary>
    [FieldOffset(40)] public float2 CurrLineSize;
    [FieldOffset(48)] public float2 PrevLineSize;
    [FieldOffset(56)] public float CurrLineTextBaseOffset;       // Baseline offset (0.0f by default on a new line, generally == style.FramePadding.y when a framed item has been added).
    [FieldOffset(60)] public float PrevLineTextBaseOffset;
    [FieldOffset(64)] public Bool8 IsSameLine;
    /// <summary>
    /// Bytes 64 and 65; Indent resumes 4-aligned at 68.
    /// </summary>
    [FieldOffset(65)] public Bool8 IsSetPos;
    [FieldOffset(68)] public float Indent;                       // Indentation / start position from left of window (increased by TreePush/TreePop, etc.)
    [FieldOffset(72)] public float ColumnsOffset;                // Offset to the current column (if ColumnsCurrent > 0).
    [FieldOffset(76)] public float GroupOffset;
    [FieldOffset(80)] public float2 CursorStartPosLossyness;     // Lossyness in CursorStartPos every time we change CursorPos (could be caused by e.g. CurrLineTextBaseOffset, CurrLineSize.y changes), in window local space.

    // Keyboard/Gamepad navigation
    [FieldOffset(88)] public ImGuiNavLayer NavLayerCurrent;                   // Layer we are currently outputting to. (0 = Main, 1 = Menu). Maintained by Begin/End pair. Used by widgets to tell where to write their ID and to check for overlaps.
    /// <summary>
    /// Bit i set means layer i was written. Next accumulates the current frame and becomes the
    /// active mask.
    /// </summary>
    [FieldOffset(92)] public short NavLayersActiveMask;                     // Which layers have been written to (result from previous frame)
    [FieldOffset(92 + 2)] public short NavLayersActiveMaskNext;             // Which layers have been written to (accumulator for current frame)
    [FieldOffset(96)] public Bool8 NavIsScrollPushableX;                     // Set when current work location may be scrolled horizontally when moving left / right. This is generally always true UNLESS within a column.
    [FieldOffset(96 + 1)] public Bool8 NavHideHighlightOneFrame;
    [FieldOffset(96 + 2)] public Bool8 NavWindowHasScrollY;                  // Set per window when scrolling can be used (== ScrollMax.y > 0.0f)
    [FieldOffset(96 + 3)] public Bool8 MenuBarAppending;
    [FieldOffset(100)] public float2 MenuBarOffset;                    // MenuBarOffset.x is sort of equivalent of a per-layer CursorPos.x, saved/restored as we switch to the menu bar. The only situation when MenuBarOffset.y is > 0 if when (SafeAreaPadding.y > FramePadding.y), often used on TVs.
    /// <summary>
    /// Embedded by value from 108 to 136.
    /// </summary>
    [FieldOffset(100 + 8)] public ImGuiMenuColumns MenuColumns;                      // Simplified columns storage for menu items measurement

    // Local parameters stacks
    [FieldOffset(136)] public int TreeDepth;                       // Current tree depth.
    /// <summary>
    /// One bit per tree depth, so depths 0 to 31 are covered.
    /// </summary>
    [FieldOffset(140)] public uint TreeHasStackDataDepthMask;      // Store whether given depth has ImGuiTreeNodeStackData data. Could be turned into a ImU64 if necessary.
    [FieldOffset(144)] public uint TreeRecordsClippedNodesY2Mask;  // Store whether given depth has ImGuiTreeNodeStackData::DrawLinesToNodesY2 field set.
    /// <summary>
    /// At 152 after 4 padding bytes, keeping the 16-byte vector header 8-aligned.
    /// </summary>
    [FieldOffset(152)] public ImVector<ImGuiWindowPtr> ChildWindows;
    [FieldOffset(168)] public ImGuiStoragePtr StateStorage;                 // Current persistent per-window storage (store e.g. tree node open/close state)
    [FieldOffset(176)] public ImGuiOldColumnsPtr CurrentColumns;                  // Current columns set
    /// <summary>
    /// Index into the context's table list.
    /// </summary>
    [FieldOffset(184)] public int CurrentTableIdx;                // Current table index (into g.Tables)
    [FieldOffset(188)] public ImGuiLayoutType LayoutType;
    [FieldOffset(192)] public ImGuiLayoutType ParentLayoutType;            // Layout type of parent window at the time of Begin()
    [FieldOffset(196)] public uint ModalDimBgColor;                // Modal Dimming color

    // Status flags
    [FieldOffset(200)] public ImGuiItemStatusFlags WindowItemStatusFlags;
    [FieldOffset(204)] public ImGuiItemStatusFlags ChildItemStatusFlags;
    [FieldOffset(208)] public ImGuiItemStatusFlags DockTabItemStatusFlags;          // Status flags for the Dock Node Tab Item of this window.
    [FieldOffset(212)] public floatRect DockTabItemRect;                   // Dock Node Tab Item rectangle.

    // We store the current settings outside of the vectors to increase memory locality (reduce cache misses). The vectors are rarely modified. Also it allows us to not heap allocate for short-lived windows which are not using those settings.
    [FieldOffset(228)] public float ItemWidth;                   // Current item width (>0.0f: width in pixels, <0.0f: align xx pixels to the right of window).
    [FieldOffset(232)] public float TextWrapPos;                 // Current text wrap pos.
    /// <summary>
    /// The top of this stack holds the value to restore, not the current ItemWidth.
    /// </summary>
    [FieldOffset(240)] public ImVector<float> ItemWidthStack;              // Store item widths to restore (attention: .back() is not == ItemWidth)
    [FieldOffset(256)] public ImVector<float> TextWrapPosStack;            // Store text wrap pos to restore (attention: .back() is not == TextWrapPos)
};
