/*
 * DrawArcSection approximates a ring sector with equal-angle quads, each reaching from the inner
 * to the outer radius. The two readouts print each of a matrix's vectors X, Y, Z and W on its own
 * line as four fixed-width columns with three decimals. The double version uses wider columns.
 */
using Ellatix.ImGuiApi;
using Ellatix.Numerics;

namespace Valdetor.Gui;

public static unsafe partial class ImGuiEx
{
    /// <summary>
    /// Fills the part of the ring between innerRadius and outerRadius that runs from angleStart to
    /// angleEnd (radians), as segments quads.
    /// </summary>
    public static void DrawArcSection(ImDrawListPtr draw, float2 center, float innerRadius, float outerRadius,
        float angleStart, float angleEnd, uint color, int segments = 24)
    {
        // From 0 to π with 24 segments, step is π/24 ≈ 0.131 rad. When angleEnd is below
        // angleStart the step is negative and the arc is swept backwards. With segments at 0 or
        // below, the loop draws nothing.
        float step = (angleEnd - angleStart) / segments;
        for (int i = 0; i < segments; i++)
        {
            float a0 = angleStart + step * i;
            float a1 = a0 + step;
            var d0 = new float2(MathF.Cos(a0), MathF.Sin(a0));
            var d1 = new float2(MathF.Cos(a1), MathF.Sin(a1));
            // The order inner0, outer0, outer1, inner1 walks the quad's edge, so it does not cross
            // itself.
            draw.AddQuadFilled(center + d0 * innerRadius, center + d0 * outerRadius,
                center + d1 * outerRadius, center + d1 * innerRadius, color);
        }
    }

    /// <summary>Shows the matrix as its label and four rows.</summary>
    public static void Float4x4Readout(string label, ref float4x4 m)
    {
        ImGui.Text(label);
        // Each value is right-aligned in 10 characters, for example "     1.000".
        ImGui.Text($"{m.X.X,10:F3} {m.X.Y,10:F3} {m.X.Z,10:F3} {m.X.W,10:F3}");
        ImGui.Text($"{m.Y.X,10:F3} {m.Y.Y,10:F3} {m.Y.Z,10:F3} {m.Y.W,10:F3}");
        ImGui.Text($"{m.Z.X,10:F3} {m.Z.Y,10:F3} {m.Z.Z,10:F3} {m.Z.W,10:F3}");
        ImGui.Text($"{m.W.X,10:F3} {m.W.Y,10:F3} {m.W.Z,10:F3} {m.W.W,10:F3}");
    }

    public static void Double4x4Readout(string label, ref double4x4 m)
    {
        ImGui.Text(label);
        // The 12-character width leaves room for the larger magnitudes doubles often hold.
        ImGui.Text($"{m.X.X,12:F3} {m.X.Y,12:F3} {m.X.Z,12:F3} {m.X.W,12:F3}");
        ImGui.Text($"{m.Y.X,12:F3} {m.Y.Y,12:F3} {m.Y.Z,12:F3} {m.Y.W,12:F3}");
        ImGui.Text($"{m.Z.X,12:F3} {m.Z.Y,12:F3} {m.Z.Z,12:F3} {m.Z.W,12:F3}");
        ImGui.Text($"{m.W.X,12:F3} {m.W.Y,12:F3} {m.W.Z,12:F3} {m.W.W,12:F3}");
    }
}
