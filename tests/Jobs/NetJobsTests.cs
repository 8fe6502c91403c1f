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
    /// <summary>
    /// A headless server on <paramref name="port"/> with a second player already seated and ready
    /// (a server starts its match at two), which takes the first card it is offered. Returns the
    /// server's "@build" line.
    /// </summary>
    private static string StartServerWithAPlayer(ProgramRun server, int port, out NetConnection player)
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
        using var host = new ProgramRun(true, "--net-selftest", "host", "--port", "27440");
        host.WaitFor("GameServer: listening on port 27440, hosted by Host", 60);
        using var join = new ProgramRun(true, "--net-selftest", "join", "--port", "27440");

        // Longer than the script's own 90 s timeout, which counts from the end of mod loading, so a
        // stuck script ends in its own "FAIL ... (stuck at step N)" line before it is killed.
        string joined = join.ToExit(150);
        string hosted = host.ToExit(30);
        Assert.True(hosted.Contains("nettest: PASS"), hosted);
        Assert.True(joined.Contains("nettest: PASS"), joined);
    }

    [Fact]
    public void ClientSelfTestPassesAgainstAHeadlessServer()
    {
        using var server = new ProgramRun(false, "--headless", "--port", "27441");
        StartServerWithAPlayer(server, 27441, out NetConnection player);
        using (player)
        {
            using var client = new ProgramRun(true, "--client-selftest", "127.0.0.1", "--port", "27441");
            string output = client.ToExit(90);
            Assert.True(output.Contains("clienttest: ok   joined 127.0.0.1:27441, seat 2 of 2"), output);
            Assert.True(output.Contains("clienttest: PASS"), output);
        }
    }

    [Fact]
    public void ClientSelfTestQuickPlayJoinsThroughTheMatchmaker()
    {
        using var server = new ProgramRun(false, "--headless", "--port", "27442");
        string build = StartServerWithAPlayer(server, 27442, out NetConnection player);
        using var matchmaker = new MatchmakerService("127.0.0.1", 27442, MatchmakerService.ParseBuild(build));
        matchmaker.Start(27443);
        using (player)
        {
            using var client = new ProgramRun(true, "--client-selftest", "quickplay", "--matchmaker", matchmaker.Url);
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
        using var client = new ProgramRun(true, "--client-selftest", "code:XYZ", "--matchmaker", matchmaker.Url);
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
            using var server = new ProgramRun(true, "--server", "--port", "27445", "--capture", image, "--capture-delay", "5");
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
