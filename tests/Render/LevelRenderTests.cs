using System.Diagnostics;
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
        string program = typeof(Spheres.Program).Assembly.Location;
        string dotnet = Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet";
        bool display = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"));
        var start = new ProcessStartInfo(display ? dotnet : "xvfb-run")
        {
            WorkingDirectory = Path.GetDirectoryName(program)!,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        if (!display)
            foreach (string a in new[] { "-a", "-s", "-screen 0 1280x720x24", dotnet })
                start.ArgumentList.Add(a);
        if (!File.Exists(Path.ChangeExtension(program, ".runtimeconfig.json")))
        {
            string tests = typeof(LevelRenderTests).Assembly.Location;
            foreach (string a in new[] { "exec", "--runtimeconfig", Path.ChangeExtension(tests, ".runtimeconfig.json"),
                         "--depsfile", Path.ChangeExtension(tests, ".deps.json") })
                start.ArgumentList.Add(a);
        }
        foreach (string a in new[] { program, "--level", "lvl-ziggurat", "--capture", image, "--capture-delay", "6" })
            start.ArgumentList.Add(a);
        start.Environment["LD_LIBRARY_PATH"] = start.WorkingDirectory + ":" + Environment.GetEnvironmentVariable("LD_LIBRARY_PATH");
        start.Environment["ALSOFT_DRIVERS"] = "null";
        start.Environment["SPHERES_LAN_LOOPBACK"] = "1";
        try
        {
            using var process = Process.Start(start)!;
            var stdout = process.StandardOutput.ReadToEndAsync();
            var stderr = process.StandardError.ReadToEndAsync();
            bool exited = process.WaitForExit(90_000);
            if (!exited)
                process.Kill(true);
            process.WaitForExit();
            string output = stdout.Result + stderr.Result;

            Assert.True(exited, "still running after 90 s; got:\n" + output);
            Assert.Equal(0, process.ExitCode);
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
