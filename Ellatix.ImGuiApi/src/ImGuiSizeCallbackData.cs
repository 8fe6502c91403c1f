/*
 * Mirrors a 32-byte native record passed to ImGuiSizeCallback: a raw UserData address, then three
 * 8-byte float2 values at 8, 16 and 24.
 */
using System;
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct ImGuiSizeCallbackData
{
    [FieldOffset(0)] // ImGuiSizeCallbackData
    public nint UserData;

    [FieldOffset(8)] // ImGuiSizeCallbackData
    public float2 Pos;

    [FieldOffset(16)] // ImGuiSizeCallbackData
    public float2 CurrentSize;

    [FieldOffset(24)] // ImGuiSizeCallbackData
    public float2 DesiredSize;
}
