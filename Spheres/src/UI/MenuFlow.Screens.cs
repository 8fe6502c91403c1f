/*
 * Draws every menu and in-game overlay and moves the game between them, one frame at a time. Each
 * frame, Draw calls FollowGame and then the one Draw method that Current names. FollowGame reads
 * finished server tasks that the online screen's buttons started, and steps between the four
 * in-game screens from the simulation's state. Open handles moves from one menu to another, and
 * leaving the online screen drops any pending server request. Every menu panel is wrapped in a
 * BeginScreen/EndScreen pair, so the disabled state opened for the splash is always closed again.
 */
using Ellatix.Numerics;
using Ellatix.ImGuiApi;
using Ellatix.GlfwApi;
using Valdetor;
using Spheres.Client;
using Spheres.Gameplay;
using Spheres.Gameplay.Levels;
using Spheres.Gameplay.Match;
using Spheres.Gameplay.Modifiers;
using Spheres.Gameplay.Stats;
using Spheres.Network;
using Spheres.Session;

namespace Spheres.UI;

/// <summary>
/// The screens themselves, one per <see cref="MenuScreen"/>, and the moves the game's own state
/// makes between the in-game ones: pause, a card pick, the end of a match.
/// </summary>
public partial class MenuFlow
{
    // -- Play online ----------------------------------------------------------
    /// <summary>The name field; made from <see cref="playerName"/> the first time the screen shows.</summary>
    private byte[]? nameBuffer;
    /// <summary>
    /// Filled with a default address and edited in place by the text field. Only the trimmed text
    /// is used when joining.
    /// </summary>
    private readonly byte[] addressBuffer = UiTheme.TextBuffer("127.0.0.1");
    /// <summary>
    /// Holds the match code typed by the player. It is read back trimmed each frame, and an empty
    /// code disables JOIN WITH CODE.
    /// </summary>
    private readonly byte[] codeBuffer = UiTheme.TextBuffer("", 16);
    /// <summary>
    /// Kept within 1..65535 by the clamp in DrawPlayOnline. It is used for both JOIN and HOST.
    /// </summary>
    private int port = NetProtocol.DefaultPort;
    /// <summary>
    /// Bound to the Private checkbox. CREATE MATCH copies it at click time.
    /// </summary>
    private bool createPrivate;
    /// <summary>The LAN game list, open while the online screen shows.</summary>
    private LanBrowser? lan;
    /// <summary>
    /// The build the Spheres servers run, asked before every matchmaker move; <see cref="afterCheck"/>
    /// is the move, made only when the builds match.
    /// </summary>
    private Task<MatchmakerStatus>? serverCheck;
    /// <summary>
    /// Set together with serverCheck in CheckServersThen and cleared together with it in FollowGame
    /// and Open. So it is non-null whenever a check completes.
    /// </summary>
    private Action? afterCheck;
    /// <summary>
    /// A pending public-match request. FollowGame moves its result into publicMatches.
    /// </summary>
    private Task<List<MatchListing>>? listing;
    /// <summary>
    /// Stays null until the list is first fetched. An empty list shows the "no public matches"
    /// line, and null shows nothing.
    /// </summary>
    private List<MatchListing>? publicMatches;

    // -- Local match ----------------------------------------------------------
    private LocalSession? local;

    /// <summary>
    /// Assumes a simulation instance exists. Only the in-game paths and FollowGame past its
    /// IsRunning check read it.
    /// </summary>
    private GameSimulation Sim => GameSimulation.Instance!;

    /// <summary>
    /// Everything the screens take from the frame before drawing: answers from the Spheres servers,
    /// and the moves between the in-game screens that the game's state makes.
    /// </summary>
    private void FollowGame()
    {
        // The LAN browser only lives while the online screen shows. DrawPlayOnline recreates it
        // with ??= on the next visit.
        if (Current != MenuScreen.PlayOnline && lan != null)
        {
            lan.Dispose();
            lan = null;
        }
        // Assigned only while the delegate is unset, so the same HUD callback is kept across
        // frames.
        game.drawWindowHud ??= lp => Hud.DrawWindow(game, lp);

        // Both fields are cleared before the move runs, so a finished check fires its move at most
        // once. A cancelled task has no Exception and falls back to the fixed message. A faulted
        // task reports the first inner exception of its AggregateException.
        if (serverCheck is { IsCompleted: true } check)
        {
            serverCheck = null;
            Action move = afterCheck!;
            afterCheck = null;
            if (!check.IsCompletedSuccessfully)
                NetError = check.Exception?.InnerException?.Message ?? "The Spheres servers didn't answer.";
            else if (MatchmakerClient.Incompatibility(check.Result.Build) is { } why)
                NetError = why;
            else
                move();
        }
        // The result or the error is taken once and the task reference is dropped. A failure
        // leaves the previous publicMatches in place.
        if (listing is { IsCompleted: true } list)
        {
            listing = null;
            if (list.IsCompletedSuccessfully)
                publicMatches = list.Result;
            else
                NetError = list.Exception?.InnerException?.Message ?? "The Spheres servers didn't answer.";
        }

        // Escape, or START on a gamepad, pauses and resumes.
        bool pause = game.ConsumePausePressed() | Inputflow.GetKeyDown(GlfwKey.Escape);
        // The pause flag above is computed before this early return. Its `|` evaluates both sides,
        // so ConsumePausePressed runs every frame even when Escape is down or no game runs.
        // Returning here skips the in-game switch entirely.
        if (!game.IsRunning)
        {
            // The game stopped under an in-game screen: back to the main menu, or to the lobby of
            // the network game (unless its match is only about to start here).
            if (Current is MenuScreen.InGame or MenuScreen.Paused or MenuScreen.ModifierPick or MenuScreen.MatchResults
                && session is not { InMatch: true })
                Current = session == null ? MenuScreen.MainMenu : MenuScreen.OnlineLobby;
            return;
        }

        // Only players with a screen region count, the same players DrawModifierPick draws cards
        // for. A missing character makes the ?. chain null, so that player isn't choosing.
        bool choosing = game.Players.Any(lp => lp.ScreenSpan != null && Sim.GetCharacter(lp.Character)?.State.Offer != null);
        bool over = Sim.Match.State.Phase == MatchPhase.Over;
        // At most one step is taken per frame. From InGame the order is pause, then match over,
        // then card pick, so a match that ends on the same frame an offer appears goes to the
        // results.
        switch (Current)
        {
            case MenuScreen.InGame:
                if (pause)
                    Current = MenuScreen.Paused;
                else if (over)
                    Current = MenuScreen.MatchResults;
                else if (choosing)
                    Current = MenuScreen.ModifierPick;
                break;
            // Resuming from a pause taken here lands on InGame. The next frame brings the cards
            // back if the offer still stands.
            case MenuScreen.ModifierPick:
                if (pause)
                    Current = MenuScreen.Paused;
                else if (!choosing)
                    Current = MenuScreen.InGame;
                break;
            // The pause key only toggles back. Any pending offer or finished match is picked up
            // from InGame on the following frame.
            case MenuScreen.Paused:
                if (pause)
                    Current = MenuScreen.InGame;
                break;
            // Pause has no effect on the results screen. The screen leaves only when the phase
            // stops being Over, as after a rematch.
            case MenuScreen.MatchResults:
                if (!over)
                    Current = MenuScreen.InGame;
                break;
        }
    }

    /// <summary>Goes to a menu screen from another one.</summary>
    private void Open(MenuScreen screen)
    {
        // Entering the online screen clears the last error. Re-opening it while already there
        // doesn't drop pending requests.
        if (screen == MenuScreen.PlayOnline)
            NetError = "";
        else if (Current == MenuScreen.PlayOnline)
        {
            // Going back drops what was asked of the Spheres servers.
            finding = null;
            // The tasks aren't cancelled, only forgotten. FollowGame and Update never read their
            // results once these references are null.
            serverCheck = null;
            afterCheck = null;
            listing = null;
            publicMatches = null;
        }
        // A new lobby is built each time, so seats and picks from a previous visit are gone.
        if (screen == MenuScreen.LocalSetup)
        {
            // Player 1 is whoever holds the mouse; the others join by pressing on their device.
            local = new LocalSession();
            local.Join(0, InputDevice.KeyboardMouse);
        }
        Current = screen;
    }

    /// <summary>Out of the game being played: a network game back to the online screen, anything else to the main menu.</summary>
    private void QuitGame()
    {
        // A network game returns to the online screen through LeaveGame, which also stops the
        // local game.
        if (session != null)
        {
            LeaveGame();
            return;
        }
        // Dropping local means a later visit to the local setup starts from a fresh lobby.
        game.Stop();
        local = null;
        Current = MenuScreen.MainMenu;
    }

    /// <summary>A menu panel; inert while the splash still fades off it, so the click that skipped the splash presses nothing.</summary>
    private void BeginScreen(string id, float2 size)
    {
        // A small window shrinks the panel rather than cutting its buttons off.
        float2 room = UiTheme.ScreenSize * 0.96f;
        // Each side is capped at 96% of the screen. For example, a 1280×600 window gives room
        // 1228.8×576, so the 820×680 online panel becomes 820×576.
        UiTheme.BeginPanel(id, new float2(MathF.Min(size.X, room.X), MathF.Min(size.Y, room.Y)));
        // Every BeginScreen must be matched by EndScreen in the same frame, since ImGui pairs the
        // disabled scopes.
        ImGui.BeginDisabled(splash.Showing);
    }

    private void EndScreen()
    {
        ImGui.EndDisabled();
        UiTheme.EndPanel();
    }

    /// <summary>
    /// Falls back to the id's text when the simulation has no character for it.
    /// </summary>
    private string NameOf(NetId id) => Sim.GetCharacter(id)?.Name ?? id.ToString();

    // -- Menus ----------------------------------------------------------------

    private void DrawMainMenu()
    {
        UiTheme.Backdrop();
        BeginScreen("##main-menu", new float2(440f, 600f));
        UiTheme.Title("SPHERES", 64f);
        UiTheme.CenteredText(GameVersion.Display, UiTheme.TextDim);
        UiTheme.Space(28f);
        if (UiTheme.MenuButton("PLAY ONLINE"))
            Open(MenuScreen.PlayOnline);
        if (UiTheme.MenuButton("LOCAL MATCH"))
            Open(MenuScreen.LocalSetup);
        if (UiTheme.MenuButton("DEMO LEVELS"))
            Open(MenuScreen.DemoLevels);
        if (UiTheme.MenuButton("SANDBOX"))
            Open(MenuScreen.Sandbox);
        if (UiTheme.MenuButton("SETTINGS"))
            Open(MenuScreen.Settings);
        UiTheme.Space(20f);
        if (UiTheme.MenuButton("QUIT"))
            BVR.Window.ShouldClose = true;
        EndScreen();
    }

    private void DrawPlayOnline()
    {
        // Created lazily and disposed by FollowGame once another screen shows.
        lan ??= new LanBrowser();
        // Copied from playerName once. After that, edits live in the buffer and are written back
        // only when the field changes.
        nameBuffer ??= UiTheme.TextBuffer(playerName, 25);
        // True only when no matchmaker, status or listing request is pending. Every request button
        // is disabled otherwise, so only one request runs at a time.
        bool idle = finding == null && serverCheck == null && listing == null;

        UiTheme.Backdrop();
        BeginScreen("##play-online", new float2(820f, 680f));
        UiTheme.Title("PLAY ONLINE", 44f);
        ImGui.SetNextItemWidth(260f);
        if (TextField("Your name", nameBuffer))
            playerName = UiTheme.TextOf(nameBuffer);
        UiTheme.Space();

        // Two equal columns with a 16px gap. For example, 780px of room gives 382px each, and
        // buttons are 20px narrower than their column.
        float columnWidth = (ImGui.GetContentRegionAvail().X - 16f) * 0.5f;
        ImGui.BeginChild("##direct", new float2(columnWidth, 400f));
        UiTheme.Heading("On this network");
        IReadOnlyList<LanGame> games = lan.Games;
        if (games.Count == 0)
            UiTheme.Dim("No games found yet.");
        foreach (LanGame found in games)
        {
            string? why = found.CannotJoinReason();
            // The part after ## is hidden but keeps each button's ImGui id distinct. Two games
            // with the same host name and player counts still get separate buttons.
            if (UiTheme.MenuButton($"{found.Info.HostName} {found.Info.Players}/{found.Info.MaxPlayers}##{found.Info.Instance}", why == null && idle, why, columnWidth - 20f))
                JoinGame(found.Address, found.Info.Port, playerName);
        }
        UiTheme.Space();
        UiTheme.Heading("By address");
        ImGui.SetNextItemWidth(200f);
        TextField("Address", addressBuffer);
        ImGui.SetNextItemWidth(200f);
        // Steps of 0 give a plain number field with no +/- buttons. A typed 70000 becomes 65535
        // and 0 becomes 1.
        if (ImGui.InputInt("Port", ref port, 0, 0))
            port = Math.Clamp(port, 1, 65535);
        if (UiTheme.MenuButton("JOIN", idle && UiTheme.TextOf(addressBuffer).Trim() != "", "Type the host's address.", columnWidth - 20f))
            JoinGame(UiTheme.TextOf(addressBuffer).Trim(), port, playerName);
        if (UiTheme.MenuButton("HOST", idle, null, columnWidth - 20f))
            HostGame(port, playerName, false);
        ImGui.EndChild();

        ImGui.SameLine(0f, 16f);
        ImGui.BeginChild("##servers", new float2(columnWidth, 400f));
        UiTheme.Heading("Spheres servers");
        if (UiTheme.MenuButton("QUICK PLAY", idle, null, columnWidth - 20f))
            CheckServersThen(QuickPlay);
        if (UiTheme.MenuButton("CREATE MATCH", idle, null, columnWidth - 20f))
        {
            // The checkbox value is copied now because the lambda runs later, when the server
            // check answers. Toggling the box in between doesn't change the match being created.
            bool isPrivate = createPrivate;
            CheckServersThen(() => CreateGame(isPrivate));
        }
        ImGui.Checkbox("Private (join by code only)", ref createPrivate);
        ImGui.SetNextItemWidth(160f);
        TextField("Code", codeBuffer);
        // Read fresh every frame, so the lambda below captures the code as it was at the click.
        string code = UiTheme.TextOf(codeBuffer).Trim();
        if (UiTheme.MenuButton("JOIN WITH CODE", idle && code != "", "Type the code a friend gave you.", columnWidth - 20f))
            CheckServersThen(() => JoinWithCode(code));
        if (UiTheme.MenuButton("PUBLIC MATCHES", idle, null, columnWidth - 20f))
            CheckServersThen(() => listing = MatchmakerClient.PublicMatches());
        if (publicMatches is { Count: 0 })
            UiTheme.Dim("No public matches right now.");
        foreach (MatchListing match in publicMatches ?? [])
        {
            // A match under way is reported before a full one. For example, 8/8 players and not in
            // a match gives "The match is full (8 players)."
            string? why = match.InMatch ? "A match is under way: wait for it to finish."
                : match.Players >= match.MaxPlayers ? $"The match is full ({match.MaxPlayers} players)." : null;
            if (UiTheme.MenuButton($"{match.Name} {match.Players}/{match.MaxPlayers}##{match.Code}", why == null && idle, why, columnWidth - 20f))
            {
                // Copied so the deferred join uses this listing's code even if publicMatches is
                // replaced before the check answers.
                string joining = match.Code;
                CheckServersThen(() => JoinWithCode(joining));
            }
        }
        ImGui.EndChild();

        // A pending match search is shown in preference to a pending status or listing request.
        if (finding != null)
            UiTheme.CenteredText("Finding your match...", UiTheme.TextDim);
        else if (serverCheck != null || listing != null)
            UiTheme.CenteredText("Asking the Spheres servers...", UiTheme.TextDim);
        if (NetError != "")
            UiTheme.CenteredText(NetError.Literal(), UiTheme.Bad);
        UiTheme.Space();
        if (UiTheme.MenuButton("BACK"))
            Open(MenuScreen.MainMenu);
        EndScreen();
    }

    /// <summary>A text field editing <paramref name="buffer"/> in place (<see cref="UiTheme.TextBuffer"/>); true when it changed.</summary>
    private static unsafe bool TextField(string label, byte[] buffer) =>
        ImGui.InputText(label, buffer, ImGuiInputTextFlags.None, null);

    /// <summary>Asks the Spheres servers which build they run; <paramref name="move"/> goes ahead only if it is this one.</summary>
    private void CheckServersThen(Action move)
    {
        // Any earlier error is cleared. The move is stored until FollowGame sees the status task
        // complete.
        NetError = "";
        afterCheck = move;
        serverCheck = MatchmakerClient.Status();
    }

    private void DrawOnlineLobby()
    {
        UiTheme.Backdrop();
        BeginScreen("##online-lobby", new float2(700f, 620f));
        UiTheme.Title("LOBBY", 44f);
        // A joined game shows the address it joined. Otherwise the local server's port is shown
        // when hosting.
        if (session is OnlineSession online)
            UiTheme.CenteredText($"{online.Address}:{online.Port}".Literal(), UiTheme.TextDim);
        else if (Network.Server is { } server)
            UiTheme.CenteredText($"Hosting on port {server.Port}{(server.Listed ? ", listed on this network" : "")}", UiTheme.TextDim);
        // Set only for matches found through the matchmaker, so friends can be given the code.
        if (MatchCode != null)
            UiTheme.CenteredText($"Match code {MatchCode}".Literal(), UiTheme.Accent);
        UiTheme.Space();

        // The seat list and status line need a session. Without one, only the error and the LEAVE
        // button draw.
        if (session != null)
        {
            IReadOnlyList<CharacterDefinition> characters = CharacterDefinition.All;
            string[] names = characters.Select(c => c.DisplayName).ToArray();
            foreach (LobbySlot slot in session.Slots)
            {
                if (!slot.Occupied)
                {
                    UiTheme.Dim($"{slot.Index + 1}. open seat");
                    continue;
                }
                // Scopes the "##character" and "Ready" ids to this seat, so each row's widgets
                // stay distinct.
                ImGui.PushID(slot.Index);
                ImGui.TextColored(slot.IsLocal ? UiTheme.Accent : UiTheme.TextBright, $"{slot.Index + 1}. {slot.PlayerName}".Literal());
                ImGui.SameLine(240f);
                if (slot.IsLocal && names.Length > 0)
                {
                    // An id not in the list gives -1 from FindIndex and shows the first character.
                    // The session only changes if the player actually picks from the combo.
                    int pick = Math.Max(0, characters.ToList().FindIndex(c => c.Id == slot.CharacterId));
                    ImGui.SetNextItemWidth(180f);
                    if (ImGui.Combo("##character", ref pick, names, names.Length))
                        session.SetCharacter(slot.Index, characters[pick].Id);
                    ImGui.SameLine();
                    bool ready = slot.Ready;
                    if (ImGui.Checkbox("Ready", ref ready))
                        session.SetReady(slot.Index, ready);
                }
                else
                {
                    // Other players' seats are read-only. An unknown character id is shown as its
                    // raw text.
                    ImGui.Text(characters.FirstOrDefault(c => c.Id == slot.CharacterId)?.DisplayName ?? slot.CharacterId);
                    ImGui.SameLine(440f);
                    ImGui.TextColored(slot.Ready ? UiTheme.Good : UiTheme.TextDim, slot.Ready ? "ready" : "not ready");
                }
                ImGui.PopID();
            }
            UiTheme.Space();
            UiTheme.CenteredText(session.StatusMessage.Literal(), UiTheme.TextDim);
        }
        if (NetError != "")
            UiTheme.CenteredText(NetError.Literal(), UiTheme.Bad);
        UiTheme.Space();

        // Only the host can start, and the button stays disabled with the server's reason as long
        // as one is given.
        if (session is HostSession host)
        {
            string? why = host.Server.CannotStartReason();
            if (UiTheme.MenuButton("START", why == null, why))
                StartNetworkMatch();
        }
        if (UiTheme.MenuButton("LEAVE"))
            LeaveGame();
        EndScreen();
    }

    private void DrawLocalSetup()
    {
        // Reached without a lobby, Open builds one with the keyboard and mouse in seat 0, so
        // `local` is non-null below.
        if (local == null)
            Open(MenuScreen.LocalSetup);
        LocalSession lobby = local!;

        // A press on a device no one has yet joins it in the first open seat.
        if (lobby.Slots.FirstOrDefault(s => !s.Occupied) is { } open
            && PlayerInput.DetectJoinPress(lobby.Slots.Where(s => s.Occupied).Select(s => s.Device)) is { } pressed)
            lobby.Join(open.Index, pressed);

        UiTheme.Backdrop();
        BeginScreen("##local-setup", new float2(760f, 640f));
        UiTheme.Title("LOCAL MATCH", 44f);
        UiTheme.Space();

        IReadOnlyList<CharacterDefinition> characters = CharacterDefinition.All;
        string[] characterNames = characters.Select(c => c.DisplayName).ToArray();
        // Every input device the enum defines is offered, and the combo index maps straight into
        // this array.
        InputDevice[] devices = Enum.GetValues<InputDevice>();
        string[] deviceNames = devices.Select(PlayerInput.DisplayName).ToArray();
        foreach (LobbySlot slot in lobby.Slots)
        {
            ImGui.PushID(slot.Index);
            if (!slot.Occupied)
            {
                UiTheme.Dim($"Player {slot.Index + 1}: press Right Ctrl (arrow keys) or A on a gamepad to join.");
                // Offered only while no seat holds the keyboard and mouse, so that device can't be
                // joined twice this way.
                if (!lobby.Slots.Any(s => s.Occupied && s.Device == InputDevice.KeyboardMouse)
                    && UiTheme.MenuButton("JOIN WITH MOUSE", true, null, 260f))
                    lobby.Join(slot.Index, InputDevice.KeyboardMouse);
            }
            else
            {
                ImGui.TextColored(UiTheme.Accent, slot.PlayerName.Literal());
                ImGui.SameLine(120f);
                // Turns the seat's device into a combo index. A pick writes back devices[device].
                int device = Array.IndexOf(devices, slot.Device);
                ImGui.SetNextItemWidth(230f);
                if (ImGui.Combo("##device", ref device, deviceNames, deviceNames.Length))
                    lobby.SetDevice(slot.Index, devices[device]);
                if (characterNames.Length > 0)
                {
                    ImGui.SameLine();
                    // Same fallback as in the online lobby: an unknown character shows as the
                    // first entry until changed.
                    int pick = Math.Max(0, characters.ToList().FindIndex(c => c.Id == slot.CharacterId));
                    ImGui.SetNextItemWidth(150f);
                    if (ImGui.Combo("##character", ref pick, characterNames, characterNames.Length))
                        lobby.SetCharacter(slot.Index, characters[pick].Id);
                }
                ImGui.SameLine();
                bool ready = slot.Ready;
                if (ImGui.Checkbox("Ready", ref ready))
                    lobby.SetReady(slot.Index, ready);
                ImGui.SameLine();
                // Leave empties the seat, and the next join press can fill it again.
                if (ImGui.SmallButton("Leave"))
                    lobby.Remove(slot.Index);
            }
            ImGui.PopID();
            UiTheme.Space(6f);
        }

        UiTheme.Space();
        // The level: any the match draws, or one of them.
        IReadOnlyList<LevelDefinition> levels = LevelDefinition.All;
        // Index 0 is "Any level", so level i in the list sits at combo index i + 1.
        string[] levelNames = ["Any level", .. levels.Select(l => l.DisplayName)];
        // A null id shows index 0. An id missing from the list also lands on 0 because FindIndex's
        // -1 + 1 = 0. For example, the third level maps to 3.
        int level = lobby.LevelId == null ? 0 : levels.ToList().FindIndex(l => l.Id == lobby.LevelId) + 1;
        ImGui.SetNextItemWidth(260f);
        if (ImGui.Combo("Level", ref level, levelNames, levelNames.Length))
            lobby.LevelId = level == 0 ? null! : levels[level - 1].Id;
        if (ImGui.RadioButton("Split screen", !lobby.SeparateWindow))
            lobby.SeparateWindow = false;
        ImGui.SameLine();
        if (ImGui.RadioButton("Player 2 in a window of their own", lobby.SeparateWindow))
            lobby.SeparateWindow = true;

        UiTheme.Space();
        // StartMatch is only called after the button is pressed, because && short-circuits. The
        // game starts only when StartMatch returns true.
        string? why = lobby.CannotStartReason();
        if (UiTheme.MenuButton("START", why == null, why) && lobby.StartMatch())
        {
            // One setup per occupied seat, in seat order. Empty seats in between are skipped.
            var setups = lobby.Slots.Where(s => s.Occupied)
                .Select(s => new LocalPlayerSetup(s.PlayerName, s.Device, s.CharacterId)).ToList();
            game.Start(setups, lobby.LevelId, dummies: lobby.Dummies, separateWindow: lobby.SeparateWindow, match: true);
            Current = MenuScreen.InGame;
        }
        if (UiTheme.MenuButton("BACK"))
        {
            // BACK discards the lobby, so returning starts with only the keyboard and mouse seat.
            local = null;
            Open(MenuScreen.MainMenu);
        }
        EndScreen();
    }

    private void DrawDemoLevels()
    {
        UiTheme.Backdrop();
        BeginScreen("##demo-levels", new float2(480f, 640f));
        UiTheme.Title("DEMO LEVELS", 44f);
        UiTheme.CenteredText("You against three target dummies.", UiTheme.TextDim);
        UiTheme.Space();
        ImGui.BeginChild("##levels", new float2(0f, 400f));
        foreach (LevelDefinition level in LevelDefinition.All)
        {
            // The ## suffix keeps the button ids unique by level id even if two display names
            // match.
            if (UiTheme.MenuButton($"{level.DisplayName.ToUpperInvariant()}##{level.Id}"))
            {
                game.StartDemo(level.Id);
                Current = MenuScreen.InGame;
            }
        }
        ImGui.EndChild();
        if (UiTheme.MenuButton("BACK"))
            Open(MenuScreen.MainMenu);
        EndScreen();
    }

    private void DrawSandbox()
    {
        UiTheme.Backdrop();
        BeginScreen("##sandbox", new float2(480f, 640f));
        UiTheme.Title("SANDBOX", 44f);
        UiTheme.CenteredText("A level to yourself: no targets, no match.", UiTheme.TextDim);
        UiTheme.Space();
        ImGui.BeginChild("##levels", new float2(0f, 400f));
        foreach (LevelDefinition level in LevelDefinition.All)
        {
            if (UiTheme.MenuButton($"{level.DisplayName.ToUpperInvariant()}##{level.Id}"))
            {
                // One keyboard-and-mouse player, no dummies, on a shared screen. The match
                // argument is left at its default.
                game.Start([new LocalPlayerSetup("Player", InputDevice.KeyboardMouse)], level.Id, dummies: false, separateWindow: false);
                Current = MenuScreen.InGame;
            }
        }
        ImGui.EndChild();
        if (UiTheme.MenuButton("BACK"))
            Open(MenuScreen.MainMenu);
        EndScreen();
    }

    private void DrawSettings()
    {
        UiTheme.Backdrop();
        BeginScreen("##settings", new float2(640f, 680f));
        UiTheme.Title("SETTINGS", 44f);
        ImGui.BeginChild("##values", new float2(0f, 480f));

        UiTheme.Heading("Sound");
        // `changed` gathers all four sliders with |=, so Apply runs once per frame and only when
        // any volume moved.
        bool changed = ImGui.SliderInt("Master", ref AudioSettings.Master, 0, 100);
        changed |= ImGui.SliderInt("Effects", ref AudioSettings.Effects, 0, 100);
        changed |= ImGui.SliderInt("Interface", ref AudioSettings.Interface, 0, 100);
        changed |= ImGui.SliderInt("Music", ref AudioSettings.Music, 0, 100);
        if (changed)
            AudioSettings.Apply();

        UiTheme.Space();
        UiTheme.Heading("Aim");
        AimTuning aim = AimTuning.Current;
        // Each Slider call returns the value after editing and it is assigned straight back.
        // Formats are printf-style, so "%.0f" shows whole numbers.
        aim.Fov = Slider("Field of view", aim.Fov, 50f, 110f, "%.0f");
        aim.MouseSensitivity = Slider("Mouse sensitivity", aim.MouseSensitivity, 0.01f, 1f, "%.3f");
        aim.FocusSensitivity = Slider("Sensitivity while focused", aim.FocusSensitivity, 0.1f, 1.5f);
        bool invert = aim.InvertY;
        if (ImGui.Checkbox("Invert look", ref invert))
            aim.InvertY = invert;
        aim.GamepadYawSpeed = Slider("Stick turn speed", aim.GamepadYawSpeed, 30f, 500f, "%.0f");
        aim.GamepadPitchSpeed = Slider("Stick look up/down speed", aim.GamepadPitchSpeed, 30f, 500f, "%.0f");
        aim.GamepadCurve = Slider("Stick curve", aim.GamepadCurve, 1f, 4f);
        aim.ArrowYawSpeed = Slider("Arrow keys turn speed", aim.ArrowYawSpeed, 30f, 400f, "%.0f");
        aim.ArrowPitchSpeed = Slider("Arrow keys look speed", aim.ArrowPitchSpeed, 30f, 400f, "%.0f");
        aim.AssistAngle = Slider("Aim assist angle", aim.AssistAngle, 0f, 20f, "%.1f");
        aim.AssistRange = Slider("Aim assist range", aim.AssistRange, 0f, 100f, "%.0f");
        aim.AssistSlowdown = Slider("Aim assist slowdown", aim.AssistSlowdown, 0f, 1f);
        aim.AssistPull = Slider("Aim assist pull", aim.AssistPull, 0f, 10f, "%.1f");
        aim.HitMarkerTime = Slider("Hit marker time", aim.HitMarkerTime, 0f, 1f);
        ImGui.EndChild();

        if (UiTheme.MenuButton("BACK"))
            Open(MenuScreen.MainMenu);
        EndScreen();
    }

    /// <summary>
    /// The value is edited through a ref to its own copy and returned, so callers write the result
    /// back themselves. The default format shows two decimals.
    /// </summary>
    private static float Slider(string label, float value, float min, float max, string format = "%.2f")
    {
        ImGui.SliderFloat(label, ref value, min, max, format);
        return value;
    }

    // -- In game --------------------------------------------------------------

    private void DrawInGame() => Hud.Draw(game);

    private void DrawPaused()
    {
        Hud.Draw(game);
        // The HUD is drawn first, and then the dim overlay and panel go over it.
        UiTheme.Dim();
        BeginScreen("##paused", new float2(440f, 360f));
        UiTheme.Title("PAUSED", 44f);
        if (session != null)
            UiTheme.CenteredText("The game goes on without you.", UiTheme.TextDim);
        UiTheme.Space(20f);
        if (UiTheme.MenuButton("RESUME"))
            Current = MenuScreen.InGame;
        if (UiTheme.MenuButton(session != null ? "LEAVE GAME" : "MAIN MENU"))
            QuitGame();
        EndScreen();
    }

    private void DrawModifierPick()
    {
        Hud.Draw(game);
        // Players without a screen region are skipped, matching the choosing test in FollowGame.
        foreach (LocalPlayer lp in game.Players)
        {
            if (lp.ScreenSpan is not (float left, float right))
                continue;
            float2 pos = UiTheme.ScreenPos, size = UiTheme.ScreenSize;
            // The span is taken as fractions of the screen width. For example, span (0.5, 1) on a
            // 1280-wide screen at x 0 gives a region at x 640 that is 640 wide.
            DrawCards(game, lp, new float2(pos.X + size.X * left, pos.Y), new float2(size.X * (right - left), size.Y));
        }
    }

    /// <summary>
    /// The card window has no title bar or borders, can't be dragged, isn't saved to ImGui's
    /// settings and sizes itself to its cards.
    /// </summary>
    private const ImGuiWindowFlags CardFlags = ImGuiWindowFlags.NoDecoration | ImGuiWindowFlags.NoMove
        | ImGuiWindowFlags.NoSavedSettings | ImGuiWindowFlags.AlwaysAutoResize;

    /// <summary>
    /// A player's standing offer as cards in the middle of their region: up to three in a row
    /// (<see cref="ScnLocalGame.CardColumns"/>), the tier's colour on each, the player's cursor
    /// outlined. A click takes the card (<see cref="ScnLocalGame.ChooseCard(LocalPlayer, int)"/>).
    /// </summary>
    internal static void DrawCards(ScnLocalGame game, LocalPlayer lp, float2 regionPos, float2 regionSize)
    {
        Character? character = GameSimulation.Instance?.GetCharacter(lp.Character);
        // With no standing offer, no window opens for this player.
        if (character?.State.Offer is not { } offer)
            return;

        int columns = ScnLocalGame.CardColumns(offer.Length);
        // A row of cards narrows to fit the region, so split-screen halves don't overlap.
        float cardWidth = System.Math.Min(240f, (regionSize.X - 32f) / columns - 8f);
        // The pivot of (0.5, 0.5) centres the window on the region's centre, and Always re-applies
        // that every frame.
        ImGui.SetNextWindowPos(regionPos + regionSize * 0.5f, ImGuiCond.Always, new float2(0.5f, 0.5f));
        // The window id carries the player's slot, so each player's cards open in a window of
        // their own.
        ImGui.Begin($"##cards-{lp.Slot}", CardFlags);
        UiTheme.Heading(character.State.OfferKind switch
        {
            OfferKind.Weapon => "Choose your weapon",
            OfferKind.Elite => "Elite pick",
            _ => "Choose a modifier",
        });
        if (game.Players.Count > 1)
            UiTheme.Dim(lp.Name.Literal());
        for (int i = 0; i < offer.Length; i++)
        {
            // A new row starts at every multiple of `columns`. For example, 5 cards in 3 columns
            // lay out as 0 1 2, then 3 4.
            if (i % columns != 0)
                ImGui.SameLine();
            Card(game, lp, character, i, offer[i], cardWidth);
        }
        UiTheme.Dim("Click a card, or move to one and confirm.");
        ImGui.End();
    }

    private static void Card(ScnLocalGame game, LocalPlayer lp, Character character, int index, string id, float width)
    {
        string title, text;
        float4 color;
        if (character.State.OfferKind == OfferKind.Weapon)
        {
            WeaponDefinition weapon = WeaponDefinition.Get(id);
            title = weapon.DisplayName;
            // Falls back from the description to the role, then to empty text.
            text = weapon.Description ?? weapon.Role ?? "";
            color = UiTheme.Accent;
        }
        else
        {
            // Described as the stack it would be once taken.
            int stacks = character.State.Modifiers.StacksOf(id) + 1;
            ModifierDefinition? modifier = ModifierDefinition.Get(id);
            title = modifier?.NameWithStacks(stacks) ?? id;
            text = modifier?.Describe(StatCatalog.Loaded, stacks) ?? "";
            // An id with no modifier definition is shown as its raw id, with no text and the
            // bright colour.
            color = modifier != null ? UiTheme.TierColor(modifier.Tier) : UiTheme.TextBright;
        }

        var size = new float2(width, 160f);
        var pad = new float2(12f, 10f);
        ImGui.PushID(index);
        // The card's rectangle starts at the cursor. The invisible button below claims that space,
        // and everything visible is drawn by hand on the window's draw list.
        float2 min = ImGui.GetCursorScreenPos(), max = min + size;
        bool clicked = ImGui.InvisibleButton("##card", size);
        bool hovered = ImGui.IsItemHovered();
        ImDrawListPtr draw = ImGui.GetWindowDrawList();
        // Hovering tints the card with its own colour at 0.18 alpha instead of the bar background.
        draw.AddRectFilled(min, max, hovered ? UiTheme.ToByte4(color with { W = 0.18f }) : UiTheme.BarBack, 6f);
        // The outline is thicker (3 vs 1.5) under the mouse or the player's offer cursor, so
        // gamepad and keyboard players see their selection.
        draw.AddRect(min, max, UiTheme.ToByte4(color), 6f, ImDrawFlags.None, hovered || lp.OfferCursor == index ? 3f : 1.5f);
        ImFontPtr font = ImGui.GetFont();
        float fontSize = ImGui.GetFontSize();
        draw.AddText(min + pad, UiTheme.ToByte4(color), title);
        // Body text starts 1.8 line heights below the title and wraps at the card width less both
        // side paddings.
        draw.AddText(font, fontSize, min + pad + new float2(0f, fontSize * 1.8f), UiTheme.ToByte4(UiTheme.TextBright), text, size.X - pad.X * 2f);
        // The card's 1-based number sits in the bottom-right corner, inset by the padding and one
        // font size.
        draw.AddText(max - pad - new float2(fontSize, fontSize), UiTheme.ToByte4(UiTheme.TextDim), $"{index + 1}");
        ImGui.PopID();

        // Handled after PopID so the id stack is balanced even though ChooseCard may change the
        // offer.
        if (clicked)
        {
            GameSounds.Play2D("snd-ui-click");
            game.ChooseCard(lp, index);
        }
    }

    private void DrawMatchResults()
    {
        Hud.Draw(game);
        UiTheme.Dim();
        MatchState match = Sim.Match.State;
        BeginScreen("##match-results", new float2(560f, 560f));
        // An invalid winner id means no single winner, and the title reads MATCH OVER.
        UiTheme.Title(match.MatchWinner.IsValid ? $"{NameOf(match.MatchWinner).ToUpperInvariant()} WINS".Literal() : "MATCH OVER", 44f);
        UiTheme.CenteredText($"{match.Round} rounds on {match.LevelsPlayed.Length} levels", UiTheme.TextDim);
        UiTheme.Space(20f);
        // Indices are ordered by score, highest first. OrderByDescending is stable, so ties keep
        // player order. For example, scores [2, 5, 5] list players 1, 2, 0.
        foreach (int i in Enumerable.Range(0, match.Players.Length).OrderByDescending(i => match.Scores[i]))
        {
            NetId id = match.Players[i];
            // The winner is highlighted. Players controlled on this machine are bright and
            // everyone else is dim.
            float4 color = id == match.MatchWinner ? UiTheme.Good : game.PlayerFor(id) != null ? UiTheme.TextBright : UiTheme.TextDim;
            using (UiTheme.Font("Header2", 26f))
            {
                ImGui.TextColored(color, NameOf(id).Literal());
                ImGui.SameLine(400f);
                ImGui.TextColored(color, $"{match.Scores[i]}");
            }
        }
        UiTheme.Space(24f);
        // Disabled when this game is a client of a server, and the tooltip says the host starts
        // the next match.
        if (UiTheme.MenuButton("REMATCH", !game.IsClientOfServer, "The host starts the next match."))
        {
            // After the rematch, FollowGame keeps the game on InGame as long as the phase is no
            // longer Over.
            game.Rematch();
            Current = MenuScreen.InGame;
        }
        if (UiTheme.MenuButton(session != null ? "LEAVE GAME" : "MAIN MENU"))
            QuitGame();
        EndScreen();
    }
}
