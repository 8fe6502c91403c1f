/*
 * Mirrors a 104-byte native viewport record: an ID and flags, five float2 geometry values, a DPI
 * scale, a parent ID, a draw-data pointer, four raw addresses and four one-byte flags.
 */
using System;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 104)]
public unsafe struct ImGuiViewport
{
    [FieldOffset(0)] // ImGuiViewport
    public ImGuiID ID;

    [FieldOffset(4)] // ImGuiViewport
    public ImGuiViewportFlags Flags;

    [FieldOffset(8)] // ImGuiViewport
    public float2 Pos;

    [FieldOffset(16)] // ImGuiViewport
    public float2 Size;

    [FieldOffset(24)] // ImGuiViewport
    public float2 FramebufferScale;

    [FieldOffset(32)] // ImGuiViewport
    public float2 WorkPos;

    [FieldOffset(40)] // ImGuiViewport
    public float2 WorkSize;

    [FieldOffset(48)] // ImGuiViewport
    public float DpiScale;

    [FieldOffset(52)] // ImGuiViewport
    public ImGuiID ParentViewportId;

    /// <summary>
    /// The 4-byte fields end at 56, so DrawData and the four nint fields after it land on 8-byte
    /// boundaries at 56, 64, 72, 80 and 88.
    /// </summary>
    [FieldOffset(56)] // ImGuiViewport
    public ImDrawDataPtr DrawData;

    [FieldOffset(64)] // ImGuiViewport
    public nint RendererUserData;

    [FieldOffset(72)] // ImGuiViewport
    public nint PlatformUserData;

    [FieldOffset(80)] // ImGuiViewport
    public nint PlatformHandle;

    [FieldOffset(88)] // ImGuiViewport
    public nint PlatformHandleRaw;

    /// <summary>
    /// The four Bool8 flags fill bytes 96 to 99, and bytes 100 to 103 pad the struct to 104, a
    /// multiple of 8.
    /// </summary>
    [FieldOffset(96)] // ImGuiViewport
    public Bool8 PlatformWindowCreated;

    [FieldOffset(97)] // ImGuiViewport
    public Bool8 PlatformRequestMove;

    [FieldOffset(98)] // ImGuiViewport
    public Bool8 PlatformRequestResize;

    [FieldOffset(99)] // ImGuiViewport
    public Bool8 PlatformRequestClose;
}
