/*
 * Gathers pointers to an atlas, font, font config, baked font and glyph with a raw pixel address,
 * its format and dimensions, laid out in 64 bytes.
 */
namespace Ellatix.ImGuiApi.Internal;

using System.Runtime.InteropServices;
using Ellatix.Numerics;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct ImFontAtlasPostProcessData
{
    [FieldOffset(0)]
    public ImFontAtlasPtr FontAtlas;

    [FieldOffset(8)]
    public ImFontPtr Font;

    [FieldOffset(16)]
    public ImFontConfigPtr FontSrc;

    [FieldOffset(24)]
    public ImFontBakedPtr FontBaked;

    [FieldOffset(32)]
    public ImFontGlyphPtr Glyph;

    /// <summary>
    /// Pixels is a bare address, not a typed pointer.
    /// </summary>
    [FieldOffset(40)]
    public nint Pixels;

    [FieldOffset(48)]
    public ImTextureFormat Format;

    [FieldOffset(52)]
    public int Pitch;

    [FieldOffset(56)]
    public int Width;

    [FieldOffset(60)]
    public int Height;
}
