using System.Collections.Concurrent;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using MatchmakerStandIn;
using Spheres.Gameplay;
using Spheres.Network;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// The network jobs, run as the built program the way a user starts them, on loopback ports
/// 27440-27449: <c>--net-selftest host</c> with <c>--net-selftest join</c>, <c>--client-selftest</c>
/// against a <c>--headless</c> server directly and through the matchmaker stand-in, and the
/// windowed <c>--server</c>.
/// </summary>
public sealed class NetJobsTests
{
    /// <summary>The program with its output lines collected as they come; a windowed one under
    /// xvfb-run when no display is set.</summary>
    private sealed class Run : IDisposable
    {
        private readonly Process process;
        private readonly BlockingCollection<string> lines = new();
        private readonly List<string> seen = [];

        public Run(bool window, params string[] args)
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
            // The program's own runtime settings when its build put them beside it, else the test assembly's.
            if (!File.Exists(Path.ChangeExtension(program, ".runtimeconfig.json")))
            {
                string tests = typeof(NetJobsTests).Assembly.Location;
                foreach (string a in new[] { "exec", "--runtimeconfig", Path.ChangeExtension(tests, ".runtimeconfig.json"),
                             "--depsfile", Path.ChangeExtension(tests, ".deps.json") })
                    start.ArgumentList.Add(a);
            }
            start.ArgumentList.Add(program);
            foreach (string a in args)
                start.ArgumentList.Add(a);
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

        /// <summary>The first line from now on matching <paramref name="pattern"/>; fails after the timeout.</summary>
        public Match WaitFor(string pattern, int seconds)
        {
            var deadline = DateTime.UtcNow.AddSeconds(seconds);
            while (DateTime.UtcNow < deadline)
                if (lines.TryTake(out string? line, 100))
                {
                    seen.Add(line);
                    Match m = Regex.Match(line, pattern);
                    if (m.Success)
                        return m;
                }
            Assert.Fail($"no line matching '{pattern}' in {seconds} s; got:\n{string.Join("\n", seen)}");
            return null!;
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
            return output;
        }

        public void Dispose()
        {
            if (!process.HasExited)
                process.Kill(true);
            process.Dispose();
        }
    }

    /// <summary>
    /// A headless server on <paramref name="port"/> with a second player already seated and ready
    /// (a server starts its match at two), which takes the first card it is offered. Returns the
    /// server's "@build" line.
    /// </summary>
    private static string StartServerWithAPlayer(Run server, int port, out NetConnection player)
    {
        string build = server.WaitFor(@"^@build \d+ \S+ [0-9a-f]{12} [0-9a-f]{12}$", 60).Value;
        server.WaitFor($"^@ready {port}$", 60);

        string[] f = build.Split(' ');
        player = NetConnection.ConnectAsync("127.0.0.1", port, TimeSpan.FromSeconds(5)).Result;
        player.Send(NetProtocol.Hello(new BuildInfo(ushort.Parse(f[1]), f[2], f[3], f[4]), "Seated", "default"));
        player.Send(NetProtocol.Choice("default", true));
        NetConnection seated = player;
        _ = Task.Run(async () =>
        {
            while (seated.IsOpen)
            {
                seated.Send(NetProtocol.Input(new InputCommand(0, default, 0, 0, InputButtons.None, 1)));
                while (seated.TryReceive(out _)) { }
                await Task.Delay(200);
            }
        });
        server.WaitFor("^@status 1 0$", 30);
        return build;
    }

    [Fact]
    public void NetSelfTestHostAndJoinPass()
    {
        using var host = new Run(true, "--net-selftest", "host", "--port", "27440");
        host.WaitFor("GameServer: listening on port 27440, hosted by Host", 60);
        using var join = new Run(true, "--net-selftest", "join", "--port", "27440");

        string joined = join.ToExit(90);
        string hosted = host.ToExit(30);
        Assert.True(hosted.Contains("nettest: PASS"), hosted);
        Assert.True(joined.Contains("nettest: PASS"), joined);
    }

    [Fact]
    public void ClientSelfTestPassesAgainstAHeadlessServer()
    {
        using var server = new Run(false, "--headless", "--port", "27441");
        StartServerWithAPlayer(server, 27441, out NetConnection player);
        using (player)
        {
            using var client = new Run(true, "--client-selftest", "127.0.0.1", "--port", "27441");
            string output = client.ToExit(90);
            Assert.True(output.Contains("clienttest: ok   joined 127.0.0.1:27441, seat 2 of 2"), output);
            Assert.True(output.Contains("clienttest: PASS"), output);
        }
    }

    [Fact]
    public void ClientSelfTestQuickPlayJoinsThroughTheMatchmaker()
    {
        using var server = new Run(false, "--headless", "--port", "27442");
        string build = StartServerWithAPlayer(server, 27442, out NetConnection player);
        using var matchmaker = new MatchmakerService("127.0.0.1", 27442, MatchmakerService.ParseBuild(build));
        matchmaker.Start(27443);
        using (player)
        {
            using var client = new Run(true, "--client-selftest", "quickplay", "--matchmaker", matchmaker.Url);
            string output = client.ToExit(90);
            Assert.True(Regex.IsMatch(output, @"clienttest: code [A-Z]{5}"), output);
            Assert.True(output.Contains("clienttest: ok   joined 127.0.0.1:27442, seat 2 of 2"), output);
            Assert.True(output.Contains("clienttest: PASS"), output);
        }
    }

    [Fact]
    public void ClientSelfTestWithAnUnknownCodeEndsInTheRefusal()
    {
        using var matchmaker = new MatchmakerService("127.0.0.1", 27015, null);
        matchmaker.Start(27444);
        using var client = new Run(true, "--client-selftest", "code:XYZ", "--matchmaker", matchmaker.Url);
        string output = client.ToExit(60);
        Assert.True(output.Contains("clienttest: FAIL (1): joined (There is no match with the code XYZ."), output);
        Assert.DoesNotContain("GameClient: connecting", output);
    }

    [Fact]
    public void ServerListensAndAnswersLanQueries()
    {
        string dir = Directory.CreateTempSubdirectory("spheres-netjobs-").FullName;
        string image = Path.Combine(dir, "server.bmp");
        try
        {
            using var server = new Run(true, "--server", "--port", "27445", "--capture", image, "--capture-delay", "5");
            server.WaitFor("GameServer: listening on port 27445 \\(dedicated\\)", 60);

            // A LAN query on loopback finds it, with its port and nobody seated.
            LanGameInfo? found = null;
            using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                udp.Client.ReceiveTimeout = 500;
                for (int i = 0; i < 10 && found is null; i++)
                {
                    udp.Send(LanDiscovery.Query(), new IPEndPoint(IPAddress.Loopback, LanDiscovery.Port));
                    try
                    {
                        IPEndPoint from = new(IPAddress.Any, 0);
                        byte[] reply = udp.Receive(ref from);
                        if (LanDiscovery.ReadReply(reply, reply.Length) is { Port: 27445 } info)
                            found = info;
                    }
                    catch (SocketException) { }
                }
            }
            string output = server.ToExit(60);
            Assert.True(found is not null, "no LAN reply for port 27445; got:\n" + output);
            Assert.Equal((0, 4, false), (found!.Players, found.MaxPlayers, found.InMatch));
            Assert.True(File.Exists(image), "no capture written; got:\n" + output);
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
