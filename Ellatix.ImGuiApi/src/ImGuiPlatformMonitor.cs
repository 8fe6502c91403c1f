/*
 * Mirrors a 48-byte native monitor record: four float2 values, a DPI scale and a raw platform
 * handle.
 */
using System;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct ImGuiPlatformMonitor
{
    [FieldOffset(0)] // ImGuiPlatformMonitor
    public float2 MainPos;

    [FieldOffset(8)] // ImGuiPlatformMonitor
    public float2 MainSize;

    [FieldOffset(16)] // ImGuiPlatformMonitor
    public float2 WorkPos;

    [FieldOffset(24)] // ImGuiPlatformMonitor
    public float2 WorkSize;

    [FieldOffset(32)] // ImGuiPlatformMonitor
    public float DpiScale;

    /// <summary>
    /// Bytes 36 to 39 are padding, so the 8-byte handle lands at 40, and 40 + 8 = 48 gives the
    /// declared size.
    /// </summary>
    [FieldOffset(40)] // ImGuiPlatformMonitor
    public nint PlatformHandle;
}
