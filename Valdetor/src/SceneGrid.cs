/*
 * Optionally draws a fixed grid on the XZ plane plus red, green and blue X, Y and Z axis lines
 * through Draw3D, only while drawDebug is set.
 */
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Colorflow;
using Color = Colorflow.Color;

namespace Valdetor;

public class SceneGrid
{
    public bool drawDebug = false;

    public void Draw(CommandBuffer cmd)
    {
        if (drawDebug)
            DrawDebug();
    }

    public void DrawDebug()
    {
        // i stops at 9, so lines sit at -10 to 9 and none at +10.
        for (int i = -10; i < 10; i++)
        {
            Draw3D.Line(new double3(i, 0, -10), new double3(i, 0, 10), byte4.HexColor(Xkcd.SlateGray.Pick(0.7f)));
            Draw3D.Line(new double3(-10, 0, i), new double3(10, 0, i), byte4.HexColor(Xkcd.SlateGray.Pick(0.7f)));
        }

        var x0 = new double3(0, 0.01f, 0);
        Draw3D.Line(x0, x0 + double3.UnitX * 5, byte4.HexColor(Xkcd.Red));
        Draw3D.Line(x0, x0 + double3.UnitY * 5, byte4.HexColor(Xkcd.Green));
        Draw3D.Line(x0, x0 + double3.UnitZ * 1, byte4.HexColor(Xkcd.Blue));
    }
}
