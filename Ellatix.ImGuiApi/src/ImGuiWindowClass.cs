/*
 * Mirrors a 32-byte native window-class record: three 4-byte IDs, four 4-byte flag fields and two
 * one-byte flags.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct ImGuiWindowClass
{
    [FieldOffset(0)] // ImGuiWindowClass
    public ImGuiID ClassId;

    [FieldOffset(4)] // ImGuiWindowClass
    public ImGuiID ParentViewportId;

    [FieldOffset(8)] // ImGuiWindowClass
    public ImGuiID FocusRouteParentWindowId;

    [FieldOffset(12)] // ImGuiWindowClass
    public ImGuiViewportFlags ViewportFlagsOverrideSet;

    [FieldOffset(16)] // ImGuiWindowClass
    public ImGuiViewportFlags ViewportFlagsOverrideClear;

    [FieldOffset(20)] // ImGuiWindowClass
    public ImGuiTabItemFlags TabItemFlagsOverrideSet;

    [FieldOffset(24)] // ImGuiWindowClass
    public ImGuiDockNodeFlags DockNodeFlagsOverrideSet;

    /// <summary>
    /// The two Bool8 flags take bytes 28 and 29, and bytes 30 and 31 pad the struct to its declared
    /// Size of 32.
    /// </summary>
    [FieldOffset(28)] // ImGuiWindowClass
    public Bool8 DockingAlwaysTabBar;

    [FieldOffset(29)] // ImGuiWindowClass
    public Bool8 DockingAllowUnclassed;
}
