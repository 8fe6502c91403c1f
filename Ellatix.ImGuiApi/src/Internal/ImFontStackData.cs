/*
 * Pairs a font pointer with its size before and after scaling, in 16 bytes.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;
using Ellatix.Numerics;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public struct ImFontStackData
{
    [FieldOffset(0)]
    public ImFontPtr Font;

    [FieldOffset(8)]
    public float FontSizeBeforeScaling;

    [FieldOffset(12)]
    public float FontSizeAfterScaling;
}
