using System.Collections.Concurrent;
using System.Diagnostics;
using System.Text.RegularExpressions;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// The built program in a process of its own, the way a user starts it, with its output lines
/// collected as they come; a windowed one under xvfb-run when no display is set.
/// </summary>
internal sealed class ProgramRun : IDisposable
{
    private readonly Process process;
    private readonly BlockingCollection<string> lines = new();
    public readonly List<string> Seen = [];

    public ProgramRun(bool window, params string[] args)
    {
        string program = typeof(Spheres.Program).Assembly.Location;
        string dir = Path.GetDirectoryName(program)!;
        string dotnet = Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet";
        bool xvfb = window && string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY"));
        var start = new ProcessStartInfo(xvfb ? "xvfb-run" : dotnet)
        {
            WorkingDirectory = dir,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        if (xvfb)
            foreach (string a in new[] { "-a", "-s", "-screen 0 1280x720x24", dotnet })
                start.ArgumentList.Add(a);
        // The program's own runtime settings when its build put them beside it, else the ones of
        // this test assembly, whose dependencies include the program's.
        if (!File.Exists(Path.ChangeExtension(program, ".runtimeconfig.json")))
        {
            string tests = typeof(ProgramRun).Assembly.Location;
            foreach (string a in new[] { "exec", "--runtimeconfig", Path.ChangeExtension(tests, ".runtimeconfig.json"),
                         "--depsfile", Path.ChangeExtension(tests, ".deps.json") })
                start.ArgumentList.Add(a);
        }
        start.ArgumentList.Add(program);
        foreach (string a in args)
            start.ArgumentList.Add(a);
        // The native stand-ins sit beside the program.
        start.Environment["LD_LIBRARY_PATH"] = dir + ":" + Environment.GetEnvironmentVariable("LD_LIBRARY_PATH");
        // no sound card, and LAN queries stay on this machine
        start.Environment["ALSOFT_DRIVERS"] = "null";
        start.Environment["SPHERES_LAN_LOOPBACK"] = "1";

        process = new Process { StartInfo = start };
        process.OutputDataReceived += (_, e) => { if (e.Data != null) lines.Add(e.Data); };
        process.ErrorDataReceived += (_, e) => { if (e.Data != null) lines.Add(e.Data); };
        process.Start();
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
    }

    public int Id => process.Id;

    /// <summary>The first line from now on matching <paramref name="pattern"/>; fails after the timeout.</summary>
    public Match WaitFor(string pattern, int seconds = 60)
    {
        var deadline = DateTime.UtcNow.AddSeconds(seconds);
        while (DateTime.UtcNow < deadline)
            if (lines.TryTake(out string? line, 100))
            {
                Seen.Add(line);
                Match m = Regex.Match(line, pattern);
                if (m.Success)
                    return m;
            }
        Assert.Fail($"no line matching '{pattern}' in {seconds} s; got:\n{string.Join("\n", Seen)}");
        return null!;
    }

    /// <summary>Every line so far, for a failure message; waits a moment for the last ones.</summary>
    public string Output()
    {
        while (lines.TryTake(out string? line, 500))
            Seen.Add(line);
        return string.Join("\n", Seen);
    }

    /// <summary>The exit code, once the process ends within <paramref name="seconds"/>.</summary>
    public int Exit(int seconds)
    {
        bool exited = process.WaitForExit(seconds * 1000);
        if (exited)
            process.WaitForExit();
        while (lines.TryTake(out string? line, exited ? 0 : 100))
            Seen.Add(line);
        Assert.True(exited, $"still running after {seconds} s; got:\n{string.Join("\n", Seen)}");
        return process.ExitCode;
    }

    /// <summary>Every line up to the program's exit, which must come within <paramref name="seconds"/> and be 0.</summary>
    public string ToExit(int seconds)
    {
        int code = Exit(seconds);
        string output = string.Join("\n", Seen);
        Assert.True(code == 0, $"exit code {code}; got:\n{output}");
        return output;
    }

    public void Dispose()
    {
        if (!process.HasExited)
            process.Kill(true);
        process.Dispose();
    }
}
