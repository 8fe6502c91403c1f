using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

// sizeof() == 160
// Storage for SetNexWindow** functions
[StructLayout(LayoutKind.Explicit, Size = 160)]
public struct ImGuiNextWindowData // sizeof() == 160
{
    /* 0x00 */ [FieldOffset(0x0)] public ImGuiNextWindowDataFlags HasFlags; // Mask of field that are valid
    /* 0x04 */ [FieldOffset(0x4)] public ImGuiCond PosCond;
    /* 0x08 */ [FieldOffset(0x8)] public ImGuiCond SizeCond;
    /* 0x0C */ [FieldOffset(0xc)] public ImGuiCond CollapsedCond;
    /* 0x10 */ [FieldOffset(0x10)] public ImGuiCond DockCond;
    /* 0x14 */ [FieldOffset(0x14)] public float2 PosVal; // Set by SetNextWindowPos()
    /* 0x1C */ [FieldOffset(0x1c)] public float2 PosPivotVal; // Set by SetNextWindowPos()
    /* 0x24 */ [FieldOffset(0x24)] public float2 SizeVal; // Set by SetNextWindowSize()
    /* 0x2C */ [FieldOffset(0x2c)] public float2 ContentSizeVal; // Set by SetNextWindowContentSize()
    /* 0x34 */ [FieldOffset(0x34)] public float2 ScrollVal; // Set by SetNextWindowScroll()
    /* 0x3C */ [FieldOffset(0x3c)] public ImGuiWindowFlags WindowFlags; // Set by SetNextWindowClass()
    /* 0x40 */ [FieldOffset(0x40)] public ImGuiChildFlags ChildFlags; // Set by SetNextWindowClass()
    /* 0x44 */ [FieldOffset(0x44)] public Bool8 PosUndock; // Set by SetNextWindowDockID()
    /* 0x45 */ [FieldOffset(0x45)] public Bool8 CollapsedVal; // Set by SetNextWindowCollapsed()
    /* 0x48 */ [FieldOffset(0x48)] public floatRect SizeConstraintRect; // Set by SetNextWindowSizeConstraints()
    /* 0x58 */ [FieldOffset(0x58)] public nint SizeCallback; // Set by SetNextWindowSizeConstraints()
    /* 0x60 */ [FieldOffset(0x60)] public nint SizeCallbackUserData; // Set by SetNextWindowSizeConstraints()
    /* 0x68 */ [FieldOffset(0x68)] public float BgAlphaVal; // Set by SetNextWindowBgAlpha()
    /* 0x6C */ [FieldOffset(0x6c)] public ImGuiID ViewportId; // Set by SetNextWindowViewport()
    /* 0x70 */ [FieldOffset(0x70)] public ImGuiID DockId; // Set by SetNextWindowDockID()
    /* 0x74 */ [FieldOffset(0x74)] public ImGuiWindowClass WindowClass; // Set by SetNextWindowClass()
    /* 0x94 */ [FieldOffset(0x94)] public float2 MenuBarOffsetMinVal; // (Always on) This is not exposed publicly, so we don't clear it and it doesn't have a corresponding flag (could we? for consistency?)
    /* 0x9C */ [FieldOffset(0x9c)] public ImGuiWindowRefreshFlags RefreshFlagsVal;
}
