/*
 * Maps a frame index to the UV corners of one cell in a uniform grid over a texture, numbering
 * cells row by row.
 */
using Ellatix.ImGuiApi;
using Ellatix.Numerics;

namespace Valdetor.Gui;

/// <summary>A texture plus an optional uniform grid; computes UVs for a frame index (left→right, top→bottom).</summary>
public readonly struct SpriteSheet
{
    public readonly ImTextureRef Texture;
    public readonly int Columns;
    public readonly int Rows;

    public SpriteSheet(ImTextureRef texture, int columns = 1, int rows = 1)
    {
        Texture = texture;
        // At least 1, so FrameUV never divides by zero.
        Columns = Math.Max(1, columns);
        Rows = Math.Max(1, rows);
    }

    public int FrameCount => Columns * Rows;

    public (float2 uv0, float2 uv1) FrameUV(int index)
    {
        // Out-of-range indices clamp to the first or last frame; e.g. with 4 columns and 2 rows,
        // index 5 gives col 1, row 1, UVs (0.25,0.5) to (0.5,1).
        index = Math.Clamp(index, 0, FrameCount - 1);
        var col = index % Columns;
        var row = index / Columns;
        var tw = 1f / Columns;
        var th = 1f / Rows;
        var uv0 = new float2(col * tw, row * th);
        return (uv0, uv0 + new float2(tw, th));
    }
}
