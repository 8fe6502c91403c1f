/*
 * Mirrors a 208-byte native dock node: IDs and flag sets, a parent pointer and two child pointers,
 * its windows and tab bar, position and size vectors, window class data, related window and node
 * pointers, frame counters, tab IDs and trailing one-byte flags.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;
using Ellatix.ImGuiApi.Internal.InlineArrays;
using Ellatix.Numerics;

[StructLayout(LayoutKind.Explicit, Size = 208)]
public struct ImGuiDockNode
{
    [NativeTypeName("ImGuiID")]
    [FieldOffset(0)]
    public ImGuiID ID;

    [NativeTypeName("ImGuiDockNodeFlags")]
    [FieldOffset(4)]
    public ImGuiDockNodeFlags SharedFlags;

    [NativeTypeName("ImGuiDockNodeFlags")]
    [FieldOffset(8)]
    public ImGuiDockNodeFlags LocalFlags;

    [NativeTypeName("ImGuiDockNodeFlags")]
    [FieldOffset(12)]
    public ImGuiDockNodeFlags LocalFlagsInWindows;

    [NativeTypeName("ImGuiDockNodeFlags")]
    [FieldOffset(16)]
    public ImGuiDockNodeFlags MergedFlags;

    [NativeTypeName("ImGuiDockNodeState")]
    [FieldOffset(20)]
    public ImGuiDockNodeState State;

    /// <summary>
    /// ParentNode at 24 follows State, so the six 4-byte fields before it end exactly on an 8-byte
    /// boundary with no padding.
    /// </summary>
    [NativeTypeName("ImGuiDockNode*")]
    [FieldOffset(24)]
    public ImGuiDockNodePtr ParentNode;

    /// <summary>
    /// ChildNodes is an inline array of two node pointers covering offsets 32 to 48.
    /// </summary>
    [NativeTypeName("ImGuiDockNode*[2]")]
    [FieldOffset(32)]
    public ImGuiDockNodePtr_2 ChildNodes;

    /// <summary>
    /// Windows is a 16-byte vector of window pointers ending at 64, where TabBar starts.
    /// </summary>
    [FieldOffset(48)]
    public ImVector<ImGuiWindowPtr> Windows;

    [NativeTypeName("ImGuiTabBar*")]
    [FieldOffset(64)]
    public ImGuiTabBarPtr TabBar;

    /// <summary>
    /// Pos, Size and SizeRef are 8-byte 2D vectors at 72, 80 and 88.
    /// </summary>
    [NativeTypeName("ImVec2")]
    [FieldOffset(72)]
    public float2 Pos;

    [NativeTypeName("ImVec2")]
    [FieldOffset(80)]
    public float2 Size;

    [NativeTypeName("ImVec2")]
    [FieldOffset(88)]
    public float2 SizeRef;

    /// <summary>
    /// SplitAxis holds an ImGuiAxis value: -1, 0 or 1.
    /// </summary>
    [NativeTypeName("ImGuiAxis")]
    [FieldOffset(96)]
    public ImGuiAxis SplitAxis;

    /// <summary>
    /// WindowClass occupies 100 to 132, so any change to that type's size shifts every later offset
    /// and breaks this layout.
    /// </summary>
    [FieldOffset(100)]
    public ImGuiWindowClass WindowClass;

    /// <summary>
    /// LastBgColor is unsigned 32-bit, filling 132 to 136 so HostWindow lands on an 8-byte
    /// boundary.
    /// </summary>
    [NativeTypeName("ImU32")]
    [FieldOffset(132)]
    public uint LastBgColor;

    /// <summary>
    /// The four pointers from 136 to 168 are 8 bytes apart, so this layout assumes 64-bit pointers.
    /// </summary>
    [NativeTypeName("ImGuiWindow*")]
    [FieldOffset(136)]
    public ImGuiWindowPtr HostWindow;

    [NativeTypeName("ImGuiWindow*")]
    [FieldOffset(144)]
    public ImGuiWindowPtr VisibleWindow;

    [NativeTypeName("ImGuiDockNode*")]
    [FieldOffset(152)]
    public ImGuiDockNodePtr CentralNode;

    [NativeTypeName("ImGuiDockNode*")]
    [FieldOffset(160)]
    public ImGuiDockNodePtr OnlyNodeWithWindows;

    /// <summary>
    /// The int and ID fields from 168 to 200 are 4 bytes each.
    /// </summary>
    [NativeTypeName("int")]
    [FieldOffset(168)]
    public int CountNodeWithWindows;

    [NativeTypeName("int")]
    [FieldOffset(172)]
    public int LastFrameAlive;

    [NativeTypeName("int")]
    [FieldOffset(176)]
    public int LastFrameActive;

    [NativeTypeName("int")]
    [FieldOffset(180)]
    public int LastFrameFocused;

    [NativeTypeName("ImGuiID")]
    [FieldOffset(184)]
    public ImGuiID LastFocusedNodeId;

    [NativeTypeName("ImGuiID")]
    [FieldOffset(188)]
    public ImGuiID SelectedTabId;

    [NativeTypeName("ImGuiID")]
    [FieldOffset(192)]
    public ImGuiID WantCloseTabId;

    [NativeTypeName("ImGuiID")]
    [FieldOffset(196)]
    public ImGuiID RefViewportId;

    [NativeTypeName("ImGuiDataAuthority")]
    [FieldOffset(200)]
    public ImGuiDataAuthority AuthorityForPos;

    [NativeTypeName("ImGuiDataAuthority")]
    [FieldOffset(200)]
    public ImGuiDataAuthority AuthorityForSize;

    [NativeTypeName("ImGuiDataAuthority")]
    [FieldOffset(200)]
    public ImGuiDataAuthority AuthorityForViewport;

    [NativeTypeName("bool")]
    [FieldOffset(204)]
    public Bool8 IsVisible;

    [NativeTypeName("bool")]
    [FieldOffset(204)]
    public Bool8 IsFocused;

    [NativeTypeName("bool")]
    [FieldOffset(204)]
    public Bool8 IsBgDrawnThisFrame;

    [NativeTypeName("bool")]
    [FieldOffset(204)]
    public Bool8 HasCloseButton;

    [NativeTypeName("bool")]
    [FieldOffset(204)]
    public Bool8 HasWindowMenuButton;

    [NativeTypeName("bool")]
    [FieldOffset(204)]
    public Bool8 HasCentralNodeChild;

    [NativeTypeName("bool")]
    [FieldOffset(204)]
    public Bool8 WantCloseAll;

    [NativeTypeName("bool")]
    [FieldOffset(204)]
    public Bool8 WantLockSizeOnce;

    [NativeTypeName("bool")]
    [FieldOffset(205)]
    public Bool8 WantMouseMove;

    [NativeTypeName("bool")]
    [FieldOffset(205)]
    public Bool8 WantHiddenTabBarUpdate;

    [NativeTypeName("bool")]
    [FieldOffset(205)]
    public Bool8 WantHiddenTabBarToggle;
}
