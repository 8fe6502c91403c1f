using Valdetor;
using ValdetorEnv;
using Spheres.Client;
using Spheres.Network;
using Spheres.Session;

namespace Spheres.UI;

/// <summary>
/// The menus: which screen shows, and the moves between them that start, join or leave a game.
/// The online moves are thin: <see cref="ScnNetwork"/> hosts or joins, the matchmaker finds the
/// address, and a <see cref="NetworkSession"/> keeps the lobby listing.
/// </summary>
public partial class MenuFlow : SubNode<ScnEnv>
{
    /// <summary>The game the menus start and stop.</summary>
    public ScnLocalGame game = null!;

    /// <summary>The splash; nothing starts while it still covers the screen.</summary>
    public ScnSplash splash = null!;

    // What the command line asked for, done once the mods have loaded.
    public bool autoStartDemo;
    /// <summary>The demo's level; null lets the game pick.</summary>
    public string? autoStartLevel;
    public bool autoOpenSandbox;
    /// <summary>A local two-player match at once.</summary>
    public bool autoStartLocal;
    /// <summary>With <see cref="autoStartLocal"/>: player 2 in a window of their own.</summary>
    public bool autoStartLocalWindow;
    /// <summary>Host a server with no local player on this port from the start; 0 is off.</summary>
    public int autoServerPort;

    /// <summary>The screen shown.</summary>
    public MenuScreen Current { get; private set; }

    /// <summary>Why the last online move ended or failed, for the online screen; empty when nothing went wrong.</summary>
    public string NetError { get; private set; } = "";

    /// <summary>The matchmaker's code of the match joined through it; null otherwise.</summary>
    public string? MatchCode { get; private set; }

    /// <summary>The name this player goes by online.</summary>
    private string playerName = Environment.UserName;

    private NetworkSession? session;
    /// <summary>A matchmaker request under way; answered on the main thread in Update.</summary>
    private Task<MatchAddress>? finding;
    private bool autoDone;

    private ScnNetwork Network => ScnNetwork.Instance;

    public override void Build()
    {
        base.Build();
        App.Instance.gameUI.RegisterPanel("Screen/Menus", Draw);
    }

    // -- Online -------------------------------------------------------------

    /// <summary>Hosts a game on <paramref name="port"/>; with <paramref name="spectate"/> the host
    /// has no player of its own and the server starts the match once everyone is ready.</summary>
    public void HostGame(int port, string name, bool spectate)
    {
        NetError = "";
        MatchCode = null;
        try
        {
            GameServer server = Network.HostGame(port, spectate ? null! : new LocalPlayerSetup(name, InputDevice.KeyboardMouse));
            session = new HostSession(server);
            Current = MenuScreen.OnlineLobby;
        }
        catch (System.Net.Sockets.SocketException e)
        {
            NetError = $"Can't host on port {port}: {e.Message}";
            Current = MenuScreen.PlayOnline;
        }
    }

    /// <summary>Joins the game at <paramref name="address"/>:<paramref name="port"/>.</summary>
    public void JoinGame(string address, int port, string name, string? characterId = null)
    {
        NetError = "";
        GameClient client = Network.Join(address, port, new LocalPlayerSetup(name, InputDevice.KeyboardMouse, characterId));
        session = new OnlineSession(client);
        Current = MenuScreen.OnlineLobby;
    }

    /// <summary>The host starts the match; false (and nothing happens) when it can't start yet.</summary>
    public bool StartNetworkMatch()
    {
        if (Network.Server is not { } server || !server.StartMatch())
            return false;
        Current = MenuScreen.InGame;
        return true;
    }

    /// <summary>Leaves the hosted or joined game and goes back to the online screen.</summary>
    public void LeaveGame()
    {
        Network.Stop();
        game.Stop();
        session = null;
        finding = null;
        MatchCode = null;
        Current = MenuScreen.PlayOnline;
    }

    /// <summary>Asks the matchmaker for any open match and joins it.</summary>
    public void QuickPlay() => Find(MatchmakerClient.QuickPlay());

    /// <summary>Has the matchmaker open a new match and joins it.</summary>
    public void CreateGame(bool isPrivate) => Find(MatchmakerClient.Create(playerName, isPrivate));

    /// <summary>Joins the match a friend gave the code of.</summary>
    public void JoinWithCode(string code) => Find(MatchmakerClient.Find(code));

    private void Find(Task<MatchAddress> request)
    {
        NetError = "";
        MatchCode = null;
        finding = request;
        Current = MenuScreen.PlayOnline;
    }

    // -- Frame --------------------------------------------------------------

    public override void Update(float dt)
    {
        base.Update(dt);
        if (!ScnModLoader.LoadComplete || splash.Covering)
            return;

        if (!autoDone)
        {
            autoDone = true;
            AutoStart();
        }

        // The matchmaker's answer: an address to join, or the reason it gave.
        if (finding is { IsCompleted: true } done)
        {
            finding = null;
            if (done.IsCompletedSuccessfully)
            {
                MatchAddress match = done.Result;
                JoinGame(match.Host, match.Port, playerName);
                MatchCode = match.Code;
            }
            else
                NetError = done.Exception?.InnerException?.Message ?? "The Spheres servers didn't answer.";
        }

        session?.Update(dt);
        if (session is OnlineSession { Client: var client } && client.Status == GameClient.ClientStatus.Closed)
        {
            // The host left, the server refused us or couldn't be reached: back to the online
            // screen, saying why.
            string why = client.Message;
            LeaveGame();
            NetError = why;
        }
        else if (session is not null)
        {
            if (session.InMatch && Current == MenuScreen.OnlineLobby)
                Current = MenuScreen.InGame;
            else if (!session.InMatch && Current == MenuScreen.InGame)
                Current = MenuScreen.OnlineLobby;
        }

        if (game.IsRunning && Current is not (MenuScreen.InGame or MenuScreen.Paused or MenuScreen.ModifierPick or MenuScreen.MatchResults))
            Current = MenuScreen.InGame;
        // Only the game screen hands the controls to the players.
        game.inputEnabled = Current is MenuScreen.InGame or MenuScreen.ModifierPick;
    }

    private void AutoStart()
    {
        if (autoServerPort > 0)
            HostGame(autoServerPort, playerName, spectate: true);
        else if (autoStartLocal)
        {
            game.Start([new LocalPlayerSetup("Player 1", InputDevice.KeyboardMouse), new LocalPlayerSetup("Player 2", InputDevice.KeyboardArrows)],
                null, dummies: false, separateWindow: autoStartLocalWindow, match: true);
            Current = MenuScreen.InGame;
        }
        else if (autoStartDemo)
        {
            game.StartDemo(autoStartLevel);
            Current = MenuScreen.InGame;
        }
        else if (autoOpenSandbox)
            Current = MenuScreen.Sandbox;
    }

    /// <summary>The screen <see cref="Current"/> names (MenuFlow.Screens.cs).</summary>
    private void Draw()
    {
        // Nothing shows before the mods are in or while the splash still covers the screen.
        if (!ScnModLoader.LoadComplete || splash.Covering)
            return;
        FollowGame();
        switch (Current)
        {
            case MenuScreen.MainMenu: DrawMainMenu(); break;
            case MenuScreen.PlayOnline: DrawPlayOnline(); break;
            case MenuScreen.OnlineLobby: DrawOnlineLobby(); break;
            case MenuScreen.LocalSetup: DrawLocalSetup(); break;
            case MenuScreen.DemoLevels: DrawDemoLevels(); break;
            case MenuScreen.Settings: DrawSettings(); break;
            case MenuScreen.InGame: DrawInGame(); break;
            case MenuScreen.Paused: DrawPaused(); break;
            case MenuScreen.ModifierPick: DrawModifierPick(); break;
            case MenuScreen.MatchResults: DrawMatchResults(); break;
            case MenuScreen.Sandbox: DrawSandbox(); break;
        }
    }

    public override void Dispose()
    {
        App.Instance.gameUI.UnregisterPanel("Screen/Menus");
        base.Dispose();
    }
}
