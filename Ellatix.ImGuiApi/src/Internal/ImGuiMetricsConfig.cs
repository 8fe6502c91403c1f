using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi.Internal;

// sizeof() == 32
[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct ImGuiMetricsConfig // sizeof() == 32
{
    /* 0x00 */ [FieldOffset(0x0)] public Bool8 ShowDebugLog;
    /* 0x01 */ [FieldOffset(0x1)] public Bool8 ShowIDStackTool;
    /* 0x02 */ [FieldOffset(0x2)] public Bool8 ShowWindowsRects;
    /* 0x03 */ [FieldOffset(0x3)] public Bool8 ShowWindowsBeginOrder;
    /* 0x04 */ [FieldOffset(0x4)] public Bool8 ShowTablesRects;
    /* 0x05 */ [FieldOffset(0x5)] public Bool8 ShowDrawCmdMesh;
    /* 0x06 */ [FieldOffset(0x6)] public Bool8 ShowDrawCmdBoundingBoxes;
    /* 0x07 */ [FieldOffset(0x7)] public Bool8 ShowTextEncodingViewer;
    /* 0x08 */ [FieldOffset(0x8)] public Bool8 ShowTextureUsedRect;
    /* 0x09 */ [FieldOffset(0x9)] public Bool8 ShowDockingNodes;
    /* 0x0C */ [FieldOffset(0xC)] public int ShowWindowsRectsType;
    /* 0x10 */ [FieldOffset(0x10)] public int ShowTablesRectsType;
    /* 0x14 */ [FieldOffset(0x14)] public int HighlightMonitorIdx; // Highlight monitor rect (index in list, not by ID)
    /* 0x18 */ [FieldOffset(0x18)] public ImGuiID HighlightViewportID; // Highlight monitor whose main viewport has given ID
    /* 0x1C */ [FieldOffset(0x1c)] public Bool8 ShowFontPreview;
}
