/*
 * Tree node option bits. Each value is a single bit except CollapsingHeader, OpenOnMask and
 * DrawLinesMask, which combine bits defined above them.
 */
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal;

public enum ImGuiTreeNodeFlagsPrivate
{
    None                  = 0,
    Selected              = 1 << 0,
    Framed                = 1 << 1,
    AllowOverlap          = 1 << 2,
    NoTreePushOnOpen      = 1 << 3,
    NoAutoOpenOnLog       = 1 << 4,
    DefaultOpen           = 1 << 5,
    OpenOnDoubleClick     = 1 << 6,
    OpenOnArrow           = 1 << 7,
    Leaf                  = 1 << 8,
    Bullet                = 1 << 9,
    FramePadding          = 1 << 10,
    SpanAvailWidth        = 1 << 11,
    SpanFullWidth         = 1 << 12,
    SpanLabelWidth        = 1 << 13,
    SpanAllColumns        = 1 << 14,
    LabelSpanAllColumns   = 1 << 15,
    NavLeftJumpsToParent  = 1 << 17,
    /// <summary>
    /// Framed | NoTreePushOnOpen | NoAutoOpenOnLog = 2 | 8 | 16 = 26.
    /// </summary>
    CollapsingHeader      = Framed | NoTreePushOnOpen | NoAutoOpenOnLog,
    DrawLinesNone         = 1 << 18,
    DrawLinesFull         = 1 << 19,
    DrawLinesToNodes      = 1 << 20,
    NoNavFocus            = 1 << 27,
    ClipLabelForTrailingButton = 1 << 28,
    UpsideDownArrow       = 1 << 29,
    /// <summary>
    /// 64 | 128 = 192.
    /// </summary>
    OpenOnMask            = OpenOnDoubleClick | OpenOnArrow,
    /// <summary>
    /// Bits 18, 19 and 20 together; AND a value with this mask to see which DrawLines bits are set.
    /// </summary>
    DrawLinesMask         = DrawLinesNone | DrawLinesFull | DrawLinesToNodes,
}
