/*
 * Mirrors a 20-byte native input-method record: two one-byte flags, a position, a line height and
 * a viewport ID at fixed offsets.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.ImGuiApi;

[StructLayout(LayoutKind.Explicit, Size = 20)]
public unsafe struct ImGuiPlatformImeData
{
    [FieldOffset(0)] // ImGuiPlatformImeData
    public Bool8 WantVisible;

    [FieldOffset(1)] // ImGuiPlatformImeData
    public Bool8 WantTextInput;

    /// <summary>
    /// Bytes 2 and 3 are padding, so the float2 starts on a 4-byte boundary.
    /// </summary>
    [FieldOffset(4)] // ImGuiPlatformImeData
    public float2 InputPos;

    [FieldOffset(12)] // ImGuiPlatformImeData
    public float InputLineHeight;

    [FieldOffset(16)] // ImGuiPlatformImeData
    public ImGuiID ViewportId;
}
