/*
 * Sets up and launches the game from its command line. Main registers the modifier effects, moves
 * the working directory to the executable's folder when only that folder holds Content/Shaders,
 * and hands `--headless` or `--build-info` runs to HeadlessServer before any window exists.
 * Otherwise EnvApp.Run calls back with the main scene, where the flags are turned into settings on
 * a few shared nodes and the scene's node list is built. One ScnLocalGame instance is handed to
 * the network, menus, sounds, effects and both self tests, and the splash node is both in the list
 * and referenced by the menus. ArgValue is the one reader of valued flags throughout.
 */
using Ellatix.Numerics;
using Valdetor;
using ValdetorEnv;
using Spheres.Client;
using Spheres.UI;

using Spheres.Gameplay;
using Spheres.Gameplay.Modifiers;
using Spheres.Network;
using Spheres.Physics;

namespace Spheres;

public static class Program
{
    /// <summary>
    /// Returns the exit code of whichever runner takes over. Because the headless branch returns
    /// first, a `--matchmaker` override is never applied to headless runs.
    /// </summary>
    public static int Main(string[] args)
    {
        // register the modifier effects before anything starts
        ModifierEffects.Register();

        // mirror Valdetor: ensure cwd contains the content folders
        if (Directory.Exists("Content/Shaders") is false && Directory.Exists(Path.Combine(AppContext.BaseDirectory, "Content", "Shaders")))
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);

        // no window: the same game simulation, serving clients
        if (args.Contains("--headless") || args.Contains("--build-info"))
            return HeadlessServer.Run(args);
        // a matchmaker other than the real one, for testing against a local one
        if (ArgValue(args, "--matchmaker") is { } matchmaker)
            MatchmakerClient.Url = matchmaker;

        // Everything in this callback configures the main scene that EnvApp.Run creates, before it
        // starts running.
        return EnvApp.Run("Spheres", "Spheres", args, scnMain =>
        {
            // the camera looks down on the origin from above and behind
            scnMain.freeLook.homePos = new float3(0, 14, 22);
            // The home rotation tilts the camera about the X axis so that, from its raised
            // position, it faces down toward the origin.
            scnMain.freeLook.homeRot = floatQuat.CreateFromAxisAngle(float3.UnitX, -0.55f);
            scnMain.sun.yaw = -0.62831855f;
            scnMain.sun.pitch = -0.9424779f;
            scnMain.sun.color = new float3(1, 0.95f, 0.88f);
            scnMain.sun.intensity = 1.6f;
            // Hides the scene's debug grid.
            scnMain.sceneGrid.drawDebug = false;

            // `--volume N` overrides the saved master volume (0-100)
            if (int.TryParse(ArgValue(args, "--volume"), out var volume))
                AudioSettings.Master = Math.Clamp(volume, 0, 100);

            // A missing or unparsable `--port` leaves 0, which each consumer below treats as "not
            // given" and replaces with its own default. A negative value such as -5 fails the `>
            // 0` tests and is treated the same way.
            var port = int.TryParse(ArgValue(args, "--port"), out var p) ? p : 0;
            var netSelfTest = ArgValue(args, "--net-selftest");
            var clientSelfTest = ArgValue(args, "--client-selftest");
            var selfTest = args.Contains("--selftest");
            var matchSelfTest = args.Contains("--match-selftest");
            // A level name here both skips the splash and makes the menus start the demo on that
            // level.
            var level = ArgValue(args, "--level");

            // This single instance is shared by reference with the menus, network, sounds, effects
            // and self-test nodes, so they all see the same game state.
            var game = new ScnLocalGame
            {
                name = "Local Game",
                selfTest = selfTest,
                offerOnStart = args.Contains("--offer"),
                devHold = ParseButtons(ArgValue(args, "--hold")),
                devWeapon = ArgValue(args, "--weapon"),
                matchSelfTest = matchSelfTest,
                devModifiers = ArgValue(args, "--mods")?.Split([','], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries),
            };
            // the self tests and the scripted runs skip the splash
            var skipSplash = selfTest || matchSelfTest || netSelfTest != null || clientSelfTest != null || level != null
                || args.Contains("--server") || args.Contains("--local") || args.Contains("--local-window") || args.Contains("--no-splash");
            // The splash is skipped for every scripted or self-test mode and for `--no-splash`.
            var splash = new ScnSplash { name = "Splash", skip = skipSplash };
            // For autoServerPort the nested conditional gives `--server --port 7777` → 7777,
            // `--server` alone → NetProtocol.DefaultPort, and no `--server` → 0. autoStartLocal is
            // also set by `--local-window`, which additionally sets autoStartLocalWindow.
            var menus = new MenuFlow
            {
                name = "Menus",
                game = game,
                splash = splash,
                autoStartDemo = selfTest || level != null,
                autoStartLevel = level,
                autoOpenSandbox = args.Contains("--sandbox"),
                autoStartLocal = matchSelfTest || args.Contains("--local") || args.Contains("--local-window"),
                autoStartLocalWindow = args.Contains("--local-window"),
                autoServerPort = args.Contains("--server") ? port > 0 ? port : NetProtocol.DefaultPort : 0,
            };

            // The two spread expressions add a self-test node only when its flag was given. With
            // the flag absent they spread an empty collection and the list holds just the fixed
            // nodes.
            scnMain.AddNodes(
            [
                new PhysicsWorld { name = "Physics" },
                new GameSimulation { name = "Game Simulation" },
                new ScnNetwork { name = "Network", game = game },
                game,
                menus,
                splash,
                new GameSounds { name = "Sounds", game = game },
                new GameEffects { name = "Effects", game = game, showcase = args.Contains("--fx-showcase") },
                new ScnViewWindowsTest { name = "View Windows" },
                new ScnAutoCapture
                {
                    name = "Auto Capture",
                    path = ArgValue(args, "--capture"),
                    from = ArgValue(args, "--capture-from"),
                    delay = float.TryParse(ArgValue(args, "--capture-delay"), System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : 5f,
                },
                // the network self tests: a round between two processes, and a client that joins
                // a running server
                .. (netSelfTest == null ? [] : new BFNode[]
                {
                    new ScnNetSelfTest
                    {
                        // Only the exact value "host" makes this process the host; any other
                        // value, such as "join", makes it the joiner.
                        name = "Net Self Test",
                        host = netSelfTest == "host",
                        port = port > 0 ? port : 27099,
                        menus = menus,
                        game = game,
                    },
                }),
                .. (clientSelfTest == null ? [] : new BFNode[]
                {
                    new ScnClientSelfTest
                    {
                        // The flag's value is used as the server address to join.
                        name = "Client Self Test",
                        address = clientSelfTest,
                        port = port > 0 ? port : NetProtocol.DefaultPort,
                        menus = menus,
                        game = game,
                    },
                }),
            ]);
        });
    }

    /// <summary>A buttons list in a command line, "fire,sight".</summary>
    private static InputButtons ParseButtons(string? text) => text == null
        ? InputButtons.None
        : text.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Aggregate(InputButtons.None, (all, name) => all | Enum.Parse<InputButtons>(name, ignoreCase: true));

    /// <summary>
    /// Returns the token after the first occurrence of `name`, or null when the flag is absent or
    /// is the last argument. For ["--port"] IndexOf gives 0 and 0 + 1 &gt;= 1, so the result is
    /// null. The following token is returned even when it is itself another flag, so ["--capture",
    /// "--local"] yields "--local".
    /// </summary>
    internal static string? ArgValue(string[] args, string name)
    {
        var i = Array.IndexOf(args, name);
        return i < 0 || i + 1 >= args.Length ? null : args[i + 1];
    }
}
