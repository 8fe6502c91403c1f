using System.Runtime.InteropServices;
using Ellatix.Core;
using Ellatix.ImGuiApi.Internal.InlineArrays;
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi.Internal;

/// <summary>
/// Native layout of 344 bytes (86 floats). BuildWorkInsetMax ends exactly at byte 344.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(float) * 86)]
public struct ImGuiViewportP
{
    /// <summary>
    /// The first mapped field here is at byte 104; everything after it must keep this offset table.
    /// </summary>
    [FieldOffset(104)] public ImGuiWindowPtr Window;                      // Set when the viewport is owned by a window (and ImGuiViewportFlags_CanHostOtherWindows is NOT set)
    [FieldOffset(112)] public int Idx;
    [FieldOffset(116)] public int LastFrameActive;               // Last frame number this viewport was activated by a window
    [FieldOffset(120)] public int LastFocusedStampCount;         // Last stamp number from when a window hosted by this viewport was focused (by context.ViewportFocusedStampCount)
    [FieldOffset(124)] public ImGuiID LastNameHash;
    [FieldOffset(128)] public float2 LastPos;
    [FieldOffset(136)] public float2 LastSize;
    [FieldOffset(144)] public float Alpha;                      // Window opacity (when dragging dockable windows/viewports we make them transparent)
    [FieldOffset(148)] public float LastAlpha;
    [FieldOffset(152)] public Bool8 LastFocusedHadNavWindow;     // Instead of maintaining a LastFocusedWindow (which may harder to correctly maintain), we merely store weither NavWindow != NULL.
    /// <summary>
    /// A short at byte 154, after one byte of padding following the Bool8 at 152.
    /// </summary>
    [FieldOffset(154)] public short PlatformMonitor;
    /// <summary>
    /// Two ints (8 bytes) at 156; the pointer pair that follows is aligned to 168.
    /// </summary>
    [FieldOffset(156)] public int2 BgFgDrawListsLastFrame;      // Last frame number the background and foreground draw lists were used
    /// <summary>
    /// Two 8-byte pointers at bytes 168 to 184. Index 0 is the background list and index 1 the
    /// foreground list.
    /// </summary>
    [FieldOffset(168)] public ImDrawListPtr_2 BgFgDrawLists;             // Convenience background (0) and foreground (1) draw lists. We use them to draw software mouser cursor when io.MouseDrawCursor is set and to draw most debug overlays.
    /// <summary>
    /// Embedded by value, occupying 72 bytes (184 to 256), not a pointer.
    /// </summary>
    [FieldOffset(184)] public ImDrawData DrawDataP;
    /// <summary>
    /// Embedded by value, 32 bytes (256 to 288).
    /// </summary>
    [FieldOffset(256)] public ImDrawDataBuilder DrawDataBuilder;                 // Temporary data while building final ImDrawData
    [FieldOffset(288)] public float2 LastPlatformPos;
    [FieldOffset(296)] public float2 LastPlatformSize;
    [FieldOffset(304)] public float2 LastRendererSize;

    // Per-viewport work area data
    [FieldOffset(312)] public float2 WorkInsetMin;                 // (Read-write) Work Area inset locked for the frame. GetWorkRect() always fits within GetMainRect().
    [FieldOffset(320)] public float2 WorkInsetMax;                 // "
    [FieldOffset(328)] public float2 BuildWorkInsetMin;            // (Read-write) Work Area inset accumulator for current frame, to become next frame's WorkInset
    [FieldOffset(336)] public float2 BuildWorkInsetMax;            // "
}
