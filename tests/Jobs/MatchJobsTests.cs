using System.Collections.Concurrent;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// The local two-player jobs, run as the built program in a window the way a user starts them:
/// <c>--match-selftest</c>, <c>--local</c> (split screen) and <c>--local-window</c> (player 2 in a window of their own).
/// </summary>
public sealed class MatchJobsTests
{
    /// <summary>The program with its output lines collected; under xvfb-run when no display is set.</summary>
    private sealed class Run : IDisposable
    {
        private readonly Process process;
        private readonly BlockingCollection<string> lines = new();
        private readonly List<string> seen = [];

        public Run(params string[] args)
        {
            string program = typeof(Spheres.Program).Assembly.Location;
            string dir = Path.GetDirectoryName(program)!;
            string dotnet = Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet";
            bool display = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"));
            var start = new ProcessStartInfo(display ? dotnet : "xvfb-run")
            {
                WorkingDirectory = dir,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            if (!display)
                foreach (string a in new[] { "-a", "-s", "-screen 0 1280x720x24", dotnet })
                    start.ArgumentList.Add(a);
            // The program's own runtime settings when its build put them beside it, else the test assembly's.
            if (!File.Exists(Path.ChangeExtension(program, ".runtimeconfig.json")))
            {
                string tests = typeof(MatchJobsTests).Assembly.Location;
                foreach (string a in new[] { "exec", "--runtimeconfig", Path.ChangeExtension(tests, ".runtimeconfig.json"),
                             "--depsfile", Path.ChangeExtension(tests, ".deps.json") })
                    start.ArgumentList.Add(a);
            }
            start.ArgumentList.Add(program);
            foreach (string a in args)
                start.ArgumentList.Add(a);
            start.Environment["LD_LIBRARY_PATH"] = dir + ":" + Environment.GetEnvironmentVariable("LD_LIBRARY_PATH");
            // no sound card and no LAN here
            start.Environment["ALSOFT_DRIVERS"] = "null";
            start.Environment["SPHERES_LAN_LOOPBACK"] = "1";

            process = new Process { StartInfo = start };
            process.OutputDataReceived += (_, e) => { if (e.Data != null) lines.Add(e.Data); };
            process.ErrorDataReceived += (_, e) => { if (e.Data != null) lines.Add(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        /// <summary>Every line up to the program's exit, which must come within <paramref name="seconds"/>.</summary>
        public string ToExit(int seconds)
        {
            bool exited = process.WaitForExit(seconds * 1000);
            if (exited)
                process.WaitForExit();
            while (lines.TryTake(out string? line, exited ? 0 : 100))
                seen.Add(line);
            string output = string.Join("\n", seen);
            Assert.True(exited, $"still running after {seconds} s; got:\n{output}");
            Assert.True(process.ExitCode == 0, $"exit code {process.ExitCode}; got:\n{output}");
            return output;
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill(true);
            process.Dispose();
        }
    }

    [Fact]
    public void MatchSelfTestEndsWithTheScriptedResult()
    {
        using var run = new Run("--match-selftest");
        string output = run.ToExit(90);

        Match over = Regex.Match(output, @"matchtest: match over: (\S+) wins (\S+) after (\d+) rounds");
        Assert.True(over.Success, "no 'match over' line; got:\n" + output);
        Assert.Equal(("P2", "4-4", "9"), (over.Groups[1].Value, over.Groups[2].Value, over.Groups[3].Value));
        Assert.Matches(@"matchtest: map changed before rounds 3, 5, 7, 9 \(expect 3, 5, 7, 9\); 5 different maps", output);
        Assert.Contains("matchtest: done", output);
    }

    /// <summary>Both players are seated and a match starts; the capture closes the program and the image is written,
    /// with player 2's own window as a second file for <c>--local-window</c>.</summary>
    [Theory]
    [InlineData("--local", "Player 1 (KeyboardMouse, LeftHalf), Player 2 (KeyboardArrows, RightHalf)", false)]
    [InlineData("--local-window", "Player 1 (KeyboardMouse, FullWindow), Player 2 (KeyboardArrows, OwnWindow)", true)]
    public void LocalMatchStartsAndCaptures(string job, string seats, bool secondWindow)
    {
        string dir = Directory.CreateTempSubdirectory("spheres-matchjobs-").FullName;
        string image = Path.Combine(dir, "local.bmp");
        try
        {
            using var run = new Run(job, "--capture", image, "--capture-delay", "4");
            string output = run.ToExit(90);

            Assert.Contains("ScnLocalGame: started with " + seats, output);
            Assert.Matches(@"Match: started between Player 1, Player 2, round 1 on lvl-", output);
            Assert.True(File.Exists(image), "no capture written; got:\n" + output);
            Assert.Equal("BM"u8.ToArray(), File.ReadAllBytes(image)[..2]);
            Assert.Equal(secondWindow, File.Exists(Path.Combine(dir, "local-window2.bmp")));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
