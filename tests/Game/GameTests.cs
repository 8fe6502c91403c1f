using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Spheres.Client;
using Spheres.Network;
using Spheres.Session;
using Xunit;

namespace Spheres.Tests;

/// <summary>
/// The game program's jobs without a window, run as the built program in a process of its own:
/// <c>dotnet Spheres.dll --build-info</c> and <c>--headless</c>.
/// </summary>
public sealed class GameTests
{
    private const string BuildLine = @"^@build (\d+) (\S+) ([0-9a-f]{12}) ([0-9a-f]{12})$";

    private static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    [Fact]
    public void BuildInfoPrintsTheBuildAndExits()
    {
        using var game = new ProgramRun(false, "--build-info");
        Match build = game.WaitFor(BuildLine);
        Assert.Equal(0, game.Exit(30));

        // Protocol 2 and the version the project stamps; schema and content are what this build
        // fingerprints.
        Assert.Equal("2", build.Groups[1].Value);
        Assert.Equal(GameVersion.Version, build.Groups[2].Value);
        Assert.NotEqual("0.0.0", build.Groups[2].Value);
        Assert.Equal(GameVersion.Schema, build.Groups[3].Value);
        // One build line and no server.
        Assert.Single(game.Seen, l => l.StartsWith("@build"));
        Assert.DoesNotContain(game.Seen, l => l.StartsWith("@ready"));
    }

    [Fact]
    public void HeadlessServerTakesAClientAndStopsWhenIdle()
    {
        int port = FreePort();
        using var game = new ProgramRun(false, "--headless", "--port", port.ToString(), "--idle-exit", "2");
        Match build = game.WaitFor(BuildLine);
        game.WaitFor($"^@ready {port}$");
        game.WaitFor("^@status 0 0$");

        // The project's own client, in this process, with this build's identity.
        Assert.Equal(build.Groups[4].Value, GameVersion.Content);
        var client = new GameClient(new ScnLocalGame(), "127.0.0.1", port, new LocalPlayerSetup("Tester", InputDevice.KeyboardMouse));
        var deadline = DateTime.UtcNow.AddSeconds(20);
        while (client.Status == GameClient.ClientStatus.Connecting && DateTime.UtcNow < deadline)
        {
            client.Update(0.05f);
            Thread.Sleep(50);
        }
        if (client.Status != GameClient.ClientStatus.InLobby)
            Assert.Fail($"{client.Status}: {client.Message}; the server said:\n{game.Output()}");
        Assert.NotNull(client.Lobby);
        Assert.Equal(0, client.Lobby!.YourSeat);
        Assert.Equal("Tester", client.Lobby.Seats.Single().Name);
        Assert.False(client.Lobby.InMatch);
        game.WaitFor("^@status 1 0$");

        // Once the client has gone, the server waits out its idle time and stops by itself.
        client.Dispose();
        game.WaitFor("^@status 0 0$");
        Assert.Equal(0, game.Exit(30));
        Assert.Contains(game.Seen, l => l.Contains($"GameServer: listening on port {port} (dedicated)"));
        Assert.Contains(game.Seen, l => l.Contains("HeadlessServer: stopped"));
    }

    [DllImport("libc")] private static extern int kill(int pid, int signal);

    [Fact]
    public void HeadlessServerStopsOnSigterm()
    {
        int port = FreePort();
        using var game = new ProgramRun(false, "--headless", "--port", port.ToString());
        game.WaitFor($"^@ready {port}$");
        // the first status line comes from the serving loop, once the signal is taken
        game.WaitFor("^@status 0 0$");
        Assert.Equal(0, kill(game.Id, 15));
        Assert.Equal(0, game.Exit(30));
        Assert.Contains(game.Seen, l => l.Contains("HeadlessServer: stopped"));
    }

    [Fact]
    public void HeadlessServerOnATakenPortFails()
    {
        var taken = new TcpListener(IPAddress.Any, 0);
        taken.Start();
        try
        {
            int port = ((IPEndPoint)taken.LocalEndpoint).Port;
            using var game = new ProgramRun(false, "--headless", "--port", port.ToString());
            Assert.Equal(1, game.Exit(60));
            Assert.Contains(game.Seen, l => l.Contains($"HeadlessServer: can't listen on port {port}"));
            Assert.DoesNotContain(game.Seen, l => l.StartsWith("@ready"));
        }
        finally
        {
            taken.Stop();
        }
    }
}
