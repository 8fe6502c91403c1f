using System.Diagnostics;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Microsoft.Extensions.Logging;
using Ellatix.Logging;
using LogDispatch = Valdetor.App.Log;
using ValdetorLogFormatter = Valdetor.ValdetorLogFormatter;

namespace Spheres.Network;

/// <summary>
/// Runs a dedicated game with no window: the engine's nodes headless, the simulation, and a
/// GameServer. Nothing draws.
/// </summary>
public static class HeadlessServer
{
    // The frame loop runs at 120 frames a second.
    private static readonly TimeSpan Frame = TimeSpan.FromSeconds(1f / 120f);

    private sealed class Root : Valdetor.BFNode
    {
    }

    /// <returns>Process exit code: 0 for a clean stop, 1 for a failure to start.</returns>
    public static int Run(string[] args)
    {
        // The build identity is printed before anything that can still fail to start the
        // engine. No engine, no log setup.
        if (args.Contains("--build-info"))
        {
            BuildInfo info = GameVersion.Local;
            Report($"@build {info.Protocol} {info.Version} {info.Schema} {info.Content}");
            return 0;
        }

        StartLogging();

        // A missing, non-numeric or non-positive port falls back to 27015.
        int port = int.TryParse(Program.ArgValue(args, "--port"), out int p) && p > 0 ? p : NetProtocol.DefaultPort;
        // Parsed invariantly, so "30.5" means 30.5 seconds in every locale; a missing or bad value
        // is 0, which turns off idle exit.
        float idleExit = float.TryParse(Program.ArgValue(args, "--idle-exit"),
            System.Globalization.CultureInfo.InvariantCulture, out float i) ? i : 0f;

        var root = new Root { name = "Headless Server" };
        root.AddNodes([
            new Physics.PhysicsWorld { name = "Physics" },
            new Gameplay.GameSimulation { name = "Game Simulation" }]);

        root.Init();
        root.Build();

        ValdetorEnv.ScnModLoader.LoadHeadless();

        // What a client is checked against: logged on its own line so a launcher can read it.
        BuildInfo build = GameVersion.Local;
        // The launcher reads this "@build" line off stdout and compares it with the clients it
        // knows.
        Report($"@build {build.Protocol} {build.Version} {build.Schema} {build.Content}");

        var game = new DedicatedGame();
        GameServer server;
        try
        {
            // No LAN listing for a headless server; a port already in use surfaces here as a
            // SocketException.
            server = new GameServer(game, port, null, listOnLan: false);
        }
        catch (SocketException e)
        {
            Log.Error($"HeadlessServer: can't listen on port {port}: {e.Message}");
            return 1;
        }
        Report($"@ready {port}");

        // Ctrl+C and SIGTERM (a service manager, a container stop) wind down normally.
        bool stopping = false;
        // Canceling the default handling keeps the process alive so the loop can exit and run its
        // shutdown.
        Console.CancelKeyPress += (_, e) => { e.Cancel = true; stopping = true; };
        using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, context =>
        {
            context.Cancel = true;
            stopping = true;
        });

        // A Stopwatch measures each frame's time.
        var clock = Stopwatch.StartNew();
        TimeSpan last = clock.Elapsed;
        float empty = 0f;

        // A launcher reads these lines off our stdout: a snapshot only when something changed.
        string status = "";

        while (!stopping)
        {
            TimeSpan now = clock.Elapsed;
            float dt = (float)(now - last).TotalSeconds;
            last = now;

            // The engine updates first, then the server ships the state it produced, then departed
            // characters are eliminated again.
            root.Update(dt);
            server.Update(dt);
            game.Update();

            int alive = server.Seats.Count(s => !s.Left);
            string line = $"@status {alive} {(server.InMatch ? 1 : 0)}";
            // Written only when the line changes, so a quiet server doesn't flood stdout every
            // frame.
            if (line != status)
                Report(status = line);

            // Counts seconds in a row with no players; any player seated resets it to zero.
            empty = alive == 0 ? empty + dt : 0f;
            if (idleExit > 0 && empty >= idleExit)
            {
                Log.Info($"HeadlessServer: nobody here for {idleExit:0} s; stopping");
                break;
            }

            // The sleep covers what remains of the 1/120 s frame once this frame's work is done; a
            // slow frame doesn't sleep at all.
            TimeSpan left = Frame - (clock.Elapsed - now);
            if (left > TimeSpan.Zero)
                Thread.Sleep(left);
        }

        server.Dispose();
        game.Stop();
        // Gives the closing messages a moment to go out before the engine nodes are disposed.
        Thread.Sleep(200);
        root.Dispose();
        Log.Info("HeadlessServer: stopped");
        return 0;
    }

    /// <summary>A line a launcher reads, from this thread, out of the frame loop.</summary>
    private static void Report(string line)
    {
        Console.Out.WriteLine(line);
        Console.Out.Flush();
    }

    /// <summary>
    /// Console logging from Information up: single plain lines when output is redirected, the
    /// engine's own formatter otherwise.
    /// </summary>
    private static void StartLogging()
    {
        LogDispatch.IsCategoryEnabled = true;
        LogDispatch.AppendCallerInfo = false;
        LogSystem.Initialize(builder =>
        {
            // Redirected output, such as a launcher's pipe, gets plain single lines with no color
            // codes.
            if (Console.IsOutputRedirected)
            {
                builder.AddSimpleConsole(o =>
                {
                    o.SingleLine = true;
                    o.ColorBehavior = Microsoft.Extensions.Logging.Console.LoggerColorBehavior.Disabled;
                });
            }
            else
            {
                builder.AddConsole(o => o.FormatterName = nameof(ValdetorLogFormatter))
                    .AddConsoleFormatter<ValdetorLogFormatter,
                        Microsoft.Extensions.Logging.Console.ConsoleFormatterOptions>();
            }
            builder.SetMinimumLevel(LogLevel.Information);
        });
    }
}
