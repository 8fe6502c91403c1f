using Xunit;

namespace Spheres.Tests;

/// <summary>
/// A demo level drawn by the engine's renderers, run as the built program in a window:
/// <c>--level lvl-ziggurat --capture FILE</c>. The first frames draw the scene renderers' indirect
/// commands, which must have been written by their compute pass before any pass reads them, or the
/// device never finishes the frame and the program never gets to the capture.
/// </summary>
public sealed class LevelRenderTests
{
    [Fact]
    public void LevelDrawsItsFirstFramesAndCaptures()
    {
        string dir = Directory.CreateTempSubdirectory("spheres-render-").FullName;
        string image = Path.Combine(dir, "level.bmp");
        try
        {
            using var run = new ProgramRun(true, "--level", "lvl-ziggurat", "--capture", image, "--capture-delay", "6");
            string output = run.ToExit(90);

            Assert.Contains("level lvl-ziggurat: Playing", output);
            Assert.True(File.Exists(image), "no capture written; got:\n" + output);
            Assert.Equal("BM"u8.ToArray(), File.ReadAllBytes(image)[..2]);
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
