using Ellatix.GlfwApi;
using Ellatix.Numerics;
using Ellatix.ImGuiApi;
using ValdetorEnv;
using Valdetor;
using static Valdetor.BVR;
using Valdetor.UI;
using Spheres.Gameplay;
using Spheres.Gameplay.Levels;
using Spheres.Gameplay.Modifiers;
using Spheres.Gameplay.Stats;
using Spheres.Gameplay.Visuals;
using Spheres.Physics;
using Spheres.Session;
using Spheres.UI;

using Spheres.Network;

namespace Spheres.Client;

/// <summary>
/// Drives a <see cref="GameSimulation"/>: one to four local players, optional separate
/// windows for players beyond the first, optional dummy targets for development, and a
/// small debug panel.
/// </summary>
public class ScnLocalGame : SubNode<ScnEnv>, IServedGame
{
    private const float DefaultFov = 1f;
    public float respawnDelay = 2f;
    public bool inputEnabled = true;
    /// <summary>Whether the cursor is currently captured.</summary>
    private bool mouseCaptured;

    /// <summary>
    /// Runs a self-test on the first player's weapon, with the other characters held still.
    /// </summary>
    public bool selfTest;
    private SelfTest? selfTestRun;
    /// <summary>The simulation tick the self test has been stepped up to.</summary>
    private uint selfTestTick;

    /// <summary>Runs a scripted match self-test between the first two players.</summary>
    public bool matchSelfTest;
    private MatchSelfTest? matchTestRun;
    /// <summary>Free-look camera, toggled with Tab.</summary>
    public bool freeCamera;
    /// <summary>
    /// Gives every player a starter set of modifiers and a pick once a level starts playing.
    /// </summary>
    public bool offerOnStart;
    /// <summary>
    /// Buttons held for the first player as though a real key were down.
    /// </summary>
    public InputButtons devHold;

    /// <summary>
    /// Walks the first player in a fixed direction.
    /// </summary>
    public float2 devMove;

    /// <summary>
    /// Live input is ignored: only <see cref="devHold"/> and <see cref="devMove"/> drive the
    /// first player, so a measurement can repeat.
    /// </summary>
    public bool scripted;
    /// <summary>
    /// Weapon equipped for the first player when a level starts playing.
    /// </summary>
    public string? devWeapon;
    /// <summary>
    /// Modifiers given to the first player when a level starts playing.
    /// </summary>
    public string[]? devModifiers;
    public System.Action<LocalPlayer>? drawWindowHud;
    private bool weaponsOffered;
    private System.Action<InputCommand>? sendInput;

    public bool IsRunning { get; private set; }
    public IReadOnlyList<LocalPlayer> Players => players;
    public bool HasDummies { get; private set; }
    public bool IsSplitScreen => players.Any(p => p.View == PlayerViewKind.RightHalf);
    public IReadOnlyList<NetId> RemotePlayers => remotePlayers;
    public bool IsClientOfServer => sendInput != null;

    private readonly List<LocalPlayer> players = new();
    private readonly List<NetId> remotePlayers = new();
    private readonly HashSet<NetId> departed = new();
    private readonly HashSet<NetId> dummies = new();
    private readonly Dictionary<LocalPlayer, PlayerInputFrame> frameInput = new();
    private readonly Dictionary<NetId, CharacterVisuals> visuals = new();
    private VisualAssets assets = null!;
    private ProjectileVisuals projectileVisuals = null!;
    private LevelPieceVisuals pieceVisuals = null!;
    private LevelVisuals levelVisuals = null!;
    private bool modsLoaded;
    private string lastEvent = "";
    public const float DamageNumberLifetime = 0.9f;
    private const float Deg = MathF.PI / 180f;
    public bool showAimArc = true;
    /// <summary>
    /// Sticky aim for sticks and keys; its strength comes from <c>AimTuning</c>.
    /// </summary>
    public bool aimAssist = true;
    private readonly System.Random recoilRandom = new();
    private static readonly string[] DummyNames = { "Dummy A", "Dummy B", "Dummy C" };
    public void StartDemo(string? levelId = null) => Start([new("Player", InputDevice.KeyboardMouse, null)], levelId, dummies: true, separateWindow: false);

    private PhysicsWorld World => PhysicsWorld.Instance;
    private GameSimulation Sim => GameSimulation.Instance;

    public override void Build()
    {
        base.Build();
        assets = new VisualAssets(Host);
        projectileVisuals = new ProjectileVisuals(assets);
        pieceVisuals = new LevelPieceVisuals(assets);
        levelVisuals = new LevelVisuals(assets);
        Sim.EventRaised += OnGameEvent;
        // Visuals need modded content. SyncVisuals does nothing until this callback has run.
        ScnModLoader.RunOnceAfterLoaded += () =>
        {
            modsLoaded = true;
            levelVisuals.LoadAll();
        };
        App.Instance.gameUI.RegisterPanel(UILogic.DebugPanel + "Local Game", DrawImGui);
    }

    /// <param name="separateWindow">For the first player too: their own window rather than the whole screen.</param>
    public void Start(IReadOnlyList<LocalPlayerSetup> setups, string? levelId, bool dummies, bool separateWindow, bool match = false, IReadOnlyList<RemotePlayerSetup>? remote = null)
    {
        if (IsRunning)
        {
            Stop();
        }

        IsRunning = true;
        HasDummies = dummies;
        // With no local player, for example on a server host, the only view is the free camera.
        freeCamera = setups.Count == 0;
        weaponsOffered = false;

        for (int i = 0; i < setups.Count; i++)
        {
            var setup = setups[i];
            var lp = new LocalPlayer(i, setup.Name, setup.Device);
            lp.Character = Sim.CreateCharacter(setup.CharacterId ?? CharacterDefinition.Default.Id, setup.Name).Id;
            players.Add(lp);
        }

        foreach (var other in remote ?? Array.Empty<RemotePlayerSetup>())
        {
            remotePlayers.Add(Sim.CreateCharacter(other.CharacterId ?? CharacterDefinition.Default.Id, other.Name).Id);
        }

        if (players.Count > 0)
        {
            SetUpViews(separateWindow);
        }

        SpawnDummies();

        if (match)
        {
            // The roster puts this client's players first, then the remote ones, in join order.
            Sim.Match.Start(players.Select(p => p.Character).Concat(remotePlayers).ToList(), levelId);
            if (matchSelfTest && players.Count >= 2)
            {
                matchTestRun = new MatchSelfTest(Sim, players[0].Character, players[1].Character, Rematch);
            }
        }
        else if (levelId == null || !Sim.Levels.Request(levelId))
        {
            Sim.Levels.RequestNext();
        }

        if (selfTest && players.Count > 0)
        {
            // Every character after this client's own players is handed to the test as the others.
            selfTestRun = new SelfTest(Sim, World, players[0].Character, Sim.Characters.Skip(players.Count).Select(c => c.Id).ToList());
            selfTestTick = Sim.Tick;
        }

        Log.Info("ScnLocalGame: started with " + string.Join(", ", players.Select(p => $"{p.Name} ({p.Device}, {p.View})")));
        foreach (var description in PlayerInput.DescribeJoysticks())
        {
            Log.Info("ScnLocalGame: " + description);
        }
    }

    public IReadOnlyList<NetId> StartMatch(LocalPlayerSetup? host, IReadOnlyList<RemotePlayerSetup> remote, string? firstLevelId)
    {
        Start(host is { } hostSetup ? new[] { hostSetup } : Array.Empty<LocalPlayerSetup>(), firstLevelId,
              dummies: false, separateWindow: false, match: true, remote: remote);
        return players.Select(p => p.Character).Concat(remotePlayers).ToList();
    }

    /// <summary>
    /// Plays <b>one</b> character of a match whose simulation lives on a server: this client
    /// only draws around that character and sends its input through <paramref name="send"/>.
    /// </summary>
    public void StartReplica(LocalPlayerSetup setup, NetId character, Action<InputCommand> send)
    {
        if (IsRunning)
        {
            Stop();
        }

        IsRunning = true;
        HasDummies = false;
        freeCamera = false;
        Sim.BeginReplica();
        sendInput = send;
        players.Add(new LocalPlayer(0, setup.Name, setup.Device) { Character = character });
        SetUpViews(false);
        Log.Info($"ScnLocalGame: playing {character} on a server, with {PlayerInput.DisplayName(setup.Device)}");
    }

    public void Stop()
    {
        if (!IsRunning)
        {
            return;
        }

        IsRunning = false;
        selfTestRun = null;
        matchTestRun = null;
        // A replica owns no characters or level of its own. Ending the replica is all the cleanup
        // it needs.
        if (Sim.IsReplica)
        {
            Sim.EndReplica();
        }
        else
        {
            // Iterates over a copy since removing characters changes the collection.
            foreach (var c in Sim.Characters.ToArray())
            {
                Sim.RemoveCharacter(c.Id);
            }

            Sim.Match.Stop();
            Sim.Levels.Unload();
        }

        sendInput = null;
        // Must run before players is cleared, because it walks the players to close their windows.
        TearDownViews();
        players.Clear();
        remotePlayers.Clear();
        departed.Clear();
        dummies.Clear();
        frameInput.Clear();
    }

    /// <summary>
    /// Restarts the match with the same players, without those who left.
    /// </summary>
    public void Rematch()
    {
        // A client of a server can't restart a match; the server starts it.
        if (!IsRunning || IsClientOfServer)
        {
            return;
        }
        // They left, so leaving them in the roster would put them straight back in.
        foreach (var id in departed)
        {
            Sim.RemoveCharacter(id);
            remotePlayers.Remove(id);
        }
        departed.Clear();

        Sim.Match.Start(players.Select(p => p.Character).Concat(remotePlayers).ToList());
    }

    /// <summary>
    /// A remote player is gone: their character is marked as departed and eliminated.
    /// </summary>
    public void PlayerLeft(NetId character)
    {
        // Ignores unknown ids and this client's own players, so only remote players can leave.
        if (!character.IsValid || !remotePlayers.Contains(character))
        {
            return;
        }

        departed.Add(character);
        Sim.Eliminate(character);
    }

    /// <summary>
    /// Targets to shoot at, filling the seats the players leave free. A dummy that is still
    /// standing is not spawned again.
    /// </summary>
    private void SpawnDummies()
    {
        if (!IsRunning || !HasDummies || IsClientOfServer)
        {
            return;
        }

        // Dummies fill the seats up to four. One player gets three dummies, and four players get
        // none.
        foreach (var name in DummyNames.Take(Math.Max(0, 4 - players.Count)))
        {
            // A dummy is matched by name among those still alive, so a reset only adds the fallen
            // ones.
            if (dummies.Any(id => Sim.GetCharacter(id)?.Name == name))
            {
                continue;
            }

            var c = Sim.CreateCharacter(CharacterDefinition.Default.Id, name);
            dummies.Add(c.Id);
            Sim.Spawn(c.Id);
        }
    }

    private void SetUpViews(bool separateWindow)
    {
        var p1 = players[0];
        p1.Camera = View.GetCamera();
        p1.CameraTransform = View.GetTransform();
        p1.View = players.Count == 1 || separateWindow ? PlayerViewKind.FullWindow : PlayerViewKind.LeftHalf;

        if (players.Count >= 2)
        {
            var p2 = players[1];
            if (separateWindow)
            {
                p2.Window = App.Instance.AddViewWindow("Spheres - " + p2.Name, new int2(1280, 720));
                p2.View = PlayerViewKind.OwnWindow;
                p2.Camera = p2.Window.Camera;
                p2.CameraTransform = p2.Window.Transform;
                p2.Window.OnGui += _ => drawWindowHud?.Invoke(p2);
            }
            else
            {
                p2.View = PlayerViewKind.RightHalf;
                var split = App.Instance.EnableSplitScreen();
                p2.Camera = split.Camera;
                p2.CameraTransform = split.Transform;
            }
        }
    }

    private void TearDownViews()
    {
        View.GetCamera().HiddenInstanceBits = 0xF000u;
        View.GetCamera().SetFov(DefaultFov);
        App.Instance.DisableSplitScreen();
        foreach (var p in players)
        {
            if (p.Window != null)
            {
                App.Instance.RemoveViewWindow(p.Window);
                p.Window = null;
            }
        }
    }

    public void SetSeparateWindow(bool separate)
    {
        // Does nothing when there is no second player, or the second player is already in the
        // requested mode.
        if (players.Count < 2 || separate == (players[1].View == PlayerViewKind.OwnWindow))
        {
            return;
        }

        TearDownViews();
        SetUpViews(separate);
        foreach (var p in players)
        {
            // Each camera is re-placed behind its character on the next Look.
            p.CameraPlaced = false;
        }
    }

    /// <summary>
    /// A companion window the user closed folds back into a two-way split instead of
    /// leaving a view nobody is playing.
    /// </summary>
    private void CheckClosedWindows()
    {
        // The window is gone from the app's list, so the user closed it.
        if (players.Count > 1 && players[1].Window is { } window && !App.Instance.viewWindows.Contains(window))
        {
            players[1].Window = null;
            SetUpViews(false);
        }
    }

    public LocalPlayer? PlayerFor(NetId character) => players.FirstOrDefault(p => p.Character == character);

    /// <summary>
    /// Feedback on the simulation's events for this client's players: hurt flashes, hit
    /// markers, damage numbers and recoil, plus the authoritative bookkeeping of dummies,
    /// respawns and offers.
    /// </summary>
    private void OnGameEvent(GameEvent e)
    {
        if (!IsRunning)
        {
            return;
        }

        bool authoritative = !IsClientOfServer;
        switch (e)
        {
            case LevelPhaseChanged phase:
                lastEvent = $"level {phase.LevelId}: {phase.Phase}";
                Log.Info(lastEvent);
                if (authoritative)
                {
                    // Pending respawn timers are zeroed on entering a level, so no one waits out a
                    // countdown from the previous level.
                    if (phase.Phase == LevelPhase.Entering)
                    {
                        foreach (var p in players)
                        {
                            p.RespawnTimer = 0f;
                        }
                        SpawnDummies();
                    }
                    else if (phase.Phase == LevelPhase.Playing && devWeapon != null && players.Count > 0)
                    {
                        Sim.Equip(players[0].Character, devWeapon);
                    }
                    else if (phase.Phase == LevelPhase.Playing && !weaponsOffered && !Sim.Match.IsRunning && selfTestRun == null)
                    {
                        // Weapons are offered once per game, when the first level starts playing.
                        weaponsOffered = true;
                        foreach (var p in players)
                        {
                            Sim.OfferWeapons(p.Character);
                        }
                    }

                    if (phase.Phase == LevelPhase.Playing && devModifiers != null && players.Count > 0)
                    {
                        foreach (var id in devModifiers)
                        {
                            if (!Sim.AddModifier(players[0].Character, id))
                            {
                                Log.Warning($"--mods: couldn't give '{id}' (no such modifier, or at its stack limit)");
                            }
                        }
                        // Cleared so the modifiers are given only on the first level that starts
                        // playing.
                        devModifiers = null;
                    }

                    if (phase.Phase == LevelPhase.Playing && offerOnStart)
                    {
                        // Cleared so the starter set is handed out only once.
                        offerOnStart = false;
                        foreach (var player in players)
                        {
                            foreach (var id in new[] { "mod-vampire", "mod-thick-skin", "mod-thick-skin", "mod-ricochet" })
                            {
                                Sim.AddModifier(player.Character, id);
                            }
                        }

                        OfferAllPlayers();
                    }
                }

                break;

            case CharacterDamaged damage:
            {
                lastEvent = $"{NameOf(damage.Attacker)} hit {NameOf(damage.Target)} for {damage.Amount:0}{(damage.Critical ? " (crit)" : "")} ({damage.HealthAfter:0} left)";
                Log.Info(lastEvent);
                var victim = PlayerFor(damage.Target);
                if (victim != null)
                {
                    victim.HurtFlash = 1f;
                }

                var attacker = PlayerFor(damage.Attacker);
                if (attacker == null || damage.Target == damage.Attacker)
                {
                    break;
                }

                var dead = Sim.GetCharacter(damage.Target);
                if (dead == null)
                {
                    break;
                }

                ShowHit(attacker, damage.Critical ? HitKind.Critical : HitKind.Hit);

                // The attacker sees the number above the body that took it.
                float sideways = (attacker.DamageNumbers.Count % 3 - 1) * 0.25f;
                attacker.DamageNumbers.Add(new DamageNumber(
                    dead.State.Position + new float3(sideways, dead.Definition.ColliderHeight + 0.2f, 0f),
                    damage.Amount, damage.Critical));
                break;
            }

            case ProjectileFired fired:
            {
                // One kick per tick, however many projectiles the shot fired.
                var shooter = PlayerFor(fired.Shooter);
                // A shotgun fires several projectiles in the same tick. The tick is remembered so
                // only the first projectile kicks.
                if (shooter == null || shooter.RecoilTick == fired.Tick)
                {
                    break;
                }

                shooter.RecoilTick = fired.Tick;
                var weaponAim = WeaponDefinition.Get(fired.WeaponId).Aim;
                // Recoil is given in degrees. The pitch always kicks up, while the yaw kicks a
                // random amount within ±35% of the recoil, either way.
                shooter.RecoilPitch += weaponAim.Recoil * MathF.PI / 180f;
                shooter.RecoilYaw += weaponAim.Recoil * 0.35f * (float)(recoilRandom.NextDouble() * 2d - 1d) * MathF.PI / 180f;
                break;
            }

            case CharacterDied death:
            {
                lastEvent = $"{NameOf(death.Killer)} killed {NameOf(death.Victim)}";
                Log.Info(lastEvent);
                var killer = PlayerFor(death.Killer);
                if (killer != null && death.Killer != death.Victim)
                {
                    ShowHit(killer, HitKind.Kill);
                }

                if (!authoritative)
                {
                    break;
                }

                // Dummies are removed for good rather than despawned, so they never take a respawn
                // timer.
                if (dummies.Remove(death.Victim))
                {
                    Sim.RemoveCharacter(death.Victim);
                    // Once the last dummy falls outside a match or self-test, everyone gets a
                    // pick. Picking then brings the dummies back, as handled below.
                    if (HasDummies && !AnyDummiesLeft && selfTestRun == null && !Sim.Match.IsRunning)
                    {
                        OfferAllPlayers();
                    }
                    break;
                }

                Sim.Despawn(death.Victim);
                var player = PlayerFor(death.Victim);
                if (player != null)
                {
                    player.RespawnTimer = respawnDelay;
                }

                break;
            }

            case CharacterSpawned spawned:
            {
                // Back at the spawn: the camera is placed behind them again.
                var re = PlayerFor(spawned.Character);
                if (re != null)
                {
                    re.CameraPlaced = false;
                }

                break;
            }

            // Only a card the player actually chose counts. Dummies return only once no player is
            // still holding an offer.
            case ModifierAdded perk
                when perk.Picked && authoritative && HasDummies && !AnyDummiesLeft
                     && players.All(lp => Sim.GetCharacter(lp.Character)?.State.Offer == null):
                // Every player has picked after the last dummy fell: bring the dummies back.
                SpawnDummies();
                break;
        }
    }

    private string NameOf(NetId id) => Sim.GetCharacter(id)?.Name ?? id.ToString();

    /// <summary>Whether pause was pressed since the last call; clears it.</summary>
    public bool ConsumePausePressed()
    {
        bool pressed = pausePressed;
        pausePressed = false;
        return pressed;
    }

    private bool pausePressed;

    public override void EarlyUpdate(float dt)
    {
        base.EarlyUpdate(dt);
        if (!IsRunning)
        {
            // Free look and the cursor are released while no game runs.
            Host.freeLook.enabled = false;
            SetMouseCaptured(false);
            return;
        }

        CheckClosedWindows();

        // The free camera toggles only with a single player.
        if (inputEnabled && players.Count == 1 && Inputflow.GetKeyDown(GlfwKey.Tab))
        {
            freeCamera = !freeCamera;
        }

        Host.freeLook.enabled = freeCamera && inputEnabled;
        SetMouseCaptured(WantsMouseCaptured());

        foreach (var lp in players)
        {
            var frame = PlayerInput.Read(lp.Device, dt);
            pausePressed |= frame.PausePressed;

            // The frame is read before it is zeroed, so pause still registers while input goes
            // elsewhere.
            if (!inputEnabled || scripted || (freeCamera && lp.Slot == 0))
            {
                // Controls go with the camera: otherwise the same movement keys drive the
                // player underneath while the free one flies around.
                frame = default;
            }

            // The choosing is this client's business alone: nothing about it goes over the
            // wire until a card is actually taken.
            var offer = Sim.GetCharacter(lp.Character)?.State.Offer;
            if (offer != null)
            {
                // An offer is compared by reference, so a new offer resets the cursor and its
                // on-screen time.
                if (lp.OfferShown != offer)
                {
                    lp.OfferShown = offer;
                    lp.OfferCursor = 0;
                    lp.OfferOpenFor = 0f;
                }

                if (inputEnabled)
                {
                    ChooseCard(lp, frame, offer.Length, dt);
                }
                // While a card is on offer, the character gets no movement or firing input.
                frame = default;
            }
            else
            {
                lp.OfferShown = null;
            }

            frameInput[lp] = frame;

            var character = Sim.GetCharacter(lp.Character);
            Look(lp, character, frame, dt);
            // The hurt flash fades from 1 to 0 in 0.4 s.
            lp.HurtFlash = MathF.Max(0f, lp.HurtFlash - dt * 2.5f);
            lp.HitMarker = MathF.Max(0f, lp.HitMarker - dt);
            // Walks backwards so that RemoveAt doesn't skip the next number.
            for (int i = lp.DamageNumbers.Count - 1; i >= 0; i--)
            {
                var number = lp.DamageNumbers[i];
                number.Age += dt;
                lp.DamageNumbers[i] = number;
                if (number.Age > DamageNumberLifetime)
                {
                    lp.DamageNumbers.RemoveAt(i);
                }
            }

            if (freeCamera && lp.Slot == 0)
            {
                lp.FirstPerson = false;
                lp.CameraPlaced = false;
                lp.Camera.HiddenInstanceBits = 0xF000u;
                lp.Camera.SetFov(DefaultFov);
                continue;
            }

            UpdateFirstPersonCamera(lp, character);
        }
    }

    /// <summary>
    /// Captured only while a keyboard-and-mouse player is actually playing and has no card
    /// to choose; free camera, scripted input, debug mode and self-tests release it.
    /// </summary>
    private bool WantsMouseCaptured()
    {
        if (!inputEnabled || freeCamera || scripted || App.Instance.debugMode
            || selfTestRun != null || matchTestRun != null)
        {
            return false;
        }

        // Only the first keyboard-and-mouse player decides capture. If they have a card to choose,
        // the cursor is freed.
        var keyboard = players.FirstOrDefault(p => p.Device == InputDevice.KeyboardMouse);
        return keyboard != null && Sim.GetCharacter(keyboard.Character)?.State.Offer == null;
    }

    private void SetMouseCaptured(bool captured)
    {
        if (captured == mouseCaptured)
        {
            return;
        }

        mouseCaptured = captured;
        PlayerInput.MouseCaptured = captured;
        Window.SetInputMode(GlfwInputMode.Cursor, captured ? 0x00034003 : 0x00034001);

        // Raw mouse motion is only asked for on Windows.
        if (OperatingSystem.IsWindows())
        {
            Window.SetInputMode(GlfwInputMode.RawMouseMotion, captured ? 1 : 0);
        }

        // The cursor jumping back to the middle is not the player's finger moving.
        Inputflow.InvalidateMouseDelta();
        Log.Info($"ScnLocalGame: mouse {(captured ? "captured" : "released")} (cursor mode now 0x{Window.GetInputMode(GlfwInputMode.Cursor):x})");
    }

    private void Look(LocalPlayer lp, Character? c, PlayerInputFrame frame, float dt)
    {
        var tuning = AimTuning.Current;
        if (!lp.CameraPlaced && c != null)
        {
            lp.CameraYaw = c.State.Yaw;
            lp.CameraPitch = 0f;
            lp.RecoilPitch = lp.RecoilYaw = 0f;
            lp.CameraPlaced = true;
        }

        // Shrinks turn speed as the view zooms in. ViewFov is in radians and tuning.Fov in
        // degrees, so the latter is converted first. For example, ViewFov 60° against tuning.Fov
        // 90° gives tan 30° / tan 45° ≈ 0.577.
        float focusScale = MathF.Tan(lp.ViewFov / 2f) / MathF.Tan(tuning.Fov * Deg / 2f);
        // FocusSensitivity blends between no scaling and full scaling. At 0 the scale is 1, at 1
        // it is focusScale, and at 0.5 with the numbers above it is about 0.79.
        float fingerScale = 1f + (focusScale - 1f) * tuning.FocusSensitivity;
        float turnYaw = frame.TurnYaw * fingerScale;
        float turnPitch = frame.TurnPitch * fingerScale;

        if (aimAssist && !frame.FromMouse && c != null && c.IsAlive)
        {
            AimAssist(lp, c, frame, ref turnYaw, ref turnPitch, dt);
        }

        // Keeps the yaw within ±π so it can't grow without bound. For example, 3.0 + 0.3 = 3.3
        // wraps to 3.3 − 2π ≈ −2.98.
        lp.CameraYaw = float.Ieee754Remainder(lp.CameraYaw + turnYaw, MathF.PI * 2f);
        // Stops the pitch 5° short of straight up or down, where the look rotation's up vector
        // would line up with the aim.
        lp.CameraPitch = Math.Clamp(lp.CameraPitch + turnPitch, -85f * Deg, 85f * Deg);

        if (c != null)
        {
            // The kicked aim settles back at the weapon's recovery rate.
            float recovery = c.Weapon.Aim.RecoilRecovery * Deg * dt;
            lp.RecoilPitch = MathF.Max(0f, lp.RecoilPitch - recovery);
            // Recoil yaw shrinks towards zero from either side, keeping its sign. It never
            // overshoots past zero to the other side.
            lp.RecoilYaw = MathF.Sign(lp.RecoilYaw) * MathF.Max(0f, MathF.Abs(lp.RecoilYaw) - recovery);
        }
    }

    /// <summary>
    /// Slows the aim and eases it towards a character the aim already points near, for sticks
    /// and keys only: a mouse aims by itself. Characters behind walls are not pulled towards.
    /// </summary>
    private void AimAssist(LocalPlayer lp, Character c, PlayerInputFrame frame,
        ref float yaw, ref float pitch, float dt)
    {
        var tuning = AimTuning.Current;
        var eye = c.Eye;
        var aim = Character.Direction(lp.AimYaw, lp.AimPitch);
        float half = tuning.AssistAngle * Deg;

        // The living character nearest the aim line, within reach and in sight.
        float bestAngle = half;
        Nullable<float3> target = null;
        foreach (var character in Sim.Characters)
        {
            if (ReferenceEquals(character, c) || !character.IsAlive)
            {
                continue;
            }

            var mark = character.State.Position + new float3(0f, character.Definition.ColliderHeight * 0.6f, 0f);
            var toMark = mark - eye;
            float distance = toMark.Length();
            // Ignores characters closer than half a metre, where the angle swings wildly, and
            // those beyond the assist range.
            if (distance < 0.5f || distance > tuning.AssistRange)
            {
                continue;
            }

            // Rounding can push the dot product of two unit vectors just past ±1. Acos would then
            // return NaN, so the value is clamped first.
            float angle = MathF.Acos(Math.Clamp(float3.Dot(toMark / distance, aim), -1f, 1f));
            // && binds tighter than ||, so a target is skipped if it is not the closest so far, or
            // if the ray hits something that is not a character. A hit on any character's body
            // still counts as a clear line.
            if (angle >= bestAngle || World.Raycast(eye, mark, out var blocked, c.PhysicsBodyId) && blocked.Owner is not NetId)
            {
                continue;
            }

            bestAngle = angle;
            target = mark;
        }

        if (target is not { } aimAt)
        {
            return;
        }

        // Slowdown is a multiplier on the speed the settings say, deepest on the line itself.
        float closeness = 1f - bestAngle / half;
        float scale = 1f + (tuning.AssistSlowdown - 1f) * closeness;
        yaw *= scale;
        pitch *= scale;

        // The pull only acts while the player is moving or turning.
        if (frame.Move.LengthSquared() <= 0.01f && MathF.Abs(frame.TurnYaw) + MathF.Abs(frame.TurnPitch) <= 1e-5f)
        {
            return;
        }

        // Yaw is measured about +Y off +Z, as CharacterState.Yaw is.
        var wanted = aimAt - eye;
        float wantedYaw = MathF.Atan2(wanted.X, wanted.Z);
        float wantedPitch = MathF.Atan2(wanted.Y, new float2(wanted.X, wanted.Z).Length());

        // How strongly the aim is pulled this tick.
        float strength = MathF.Min(1f, tuning.AssistPull * closeness * dt);
        // The remainder takes the short way round. A difference of 350° becomes −10°.
        yaw += float.Ieee754Remainder(wantedYaw - lp.AimYaw, MathF.PI * 2f) * strength;
        pitch += (wantedPitch - lp.AimPitch) * strength;
    }

    private void UpdateFirstPersonCamera(LocalPlayer lp, Character? c)
    {
        if (c == null || lp.Camera == null)
        {
            return;
        }

        var tuning = AimTuning.Current;
        lp.FirstPerson = true;
        // The camera is where this client is drawing the character, not where the simulation
        // last placed it.
        lp.ViewPosition = c.DrawPosition(Sim.TickFraction) + new float3(0f, c.Definition.EyeHeight, 0f);
        lp.ViewYaw = lp.AimYaw;
        lp.ViewPitch = lp.AimPitch;
        // Focus blends the FOV from the tuning value toward the weapon's focus value. For example,
        // 90° and 60° at focus 0.5 give 75°.
        lp.ViewFov = (tuning.Fov + (c.Weapon.Aim.FocusFov - tuning.Fov) * c.State.Focus) * Deg;
        lp.Camera.SetFov(lp.ViewFov);
        lp.Camera.HiddenInstanceBits = ViewLayers.HiddenFrom(lp.Slot);

        float3 aim = Character.Direction(lp.ViewYaw, lp.ViewPitch);
        // The look rotation takes −aim, since the camera looks down its own negative axis.
        lp.CameraTransform.SetLocalPosRot(lp.ViewPosition, VectorMath.LookRotation(-aim, float3.UnitY));

        // Whether the crosshair rests on another character.
        lp.TargetUnderCrosshair = c.IsAlive
            && World.Raycast(lp.ViewPosition, lp.ViewPosition + aim * 200f, out var sight, c.PhysicsBodyId)
            && sight.Owner is NetId target && target != c.Id;
    }

    private double4x4 FirstPersonWeaponPose(LocalPlayer lp, Character c)
    {
        var weapon = c.Weapon;
        float3 aim = Character.Direction(lp.ViewYaw, lp.ViewPitch);
        float3 right = float3.Normalize(float3.Cross(aim, float3.UnitY));
        float3 up = float3.Cross(right, aim);
        float focused = c.State.Focus;

        // Pulled in when something is in the way, so the gun can't disappear into a wall.
        float reach = 0.55f;
        if (World.Raycast(lp.ViewPosition, lp.ViewPosition + aim * 0.9f, out var blocker, c.PhysicsBodyId)
            && blocker.Owner is not NetId)
        {
            // Pulls the gun back by how far the wall is inside 0.85 m, by at most 0.25. For
            // example, a wall at 0.7 m gives reach 0.55 − 0.15 = 0.40.
            reach -= MathF.Min(0.25f, MathF.Max(0f, 0.85f - (blocker.Point - lp.ViewPosition).Length()));
        }

        // The recoil that moves the camera also pulls the gun back.
        reach -= MathF.Min(0.08f, lp.RecoilPitch * 1.5f);

        // Off to the side and below the eye; focusing brings it towards the middle.
        float lift = 0.19f * (1f - focused) + 0.03f;
        float sideways = 0.19f - 0.06f * focused;
        float3 muzzle = lp.ViewPosition + right * lift - up * sideways + aim * reach;

        // Tracers start just past the end of the barrel.
        lp.FirstPersonMuzzle = muzzle + aim * (weapon.Size.Z * 0.6f * 0.5f);
        return VisualAssets.Pose(muzzle, weapon.Size * 0.6f, lp.ViewYaw, lp.ViewPitch);
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        if (Sim == null)
        {
            return;
        }

        if (IsRunning)
        {
            if (inputEnabled && Inputflow.GetKeyDown(GlfwKey.R))
            {
                SpawnDummies();
            }

            if (inputEnabled && !IsClientOfServer && !Sim.Match.IsRunning && Inputflow.GetKeyDown(GlfwKey.L))
            {
                Sim.Levels.RequestNext();
            }

            // Players who left stay eliminated, every tick.
            foreach (var id in departed)
            {
                // Repeated every tick so a departed player can't come back through a respawn or a
                // new round.
                Sim.Eliminate(id);
            }

            foreach (var lp in players)
            {
                if (lp.Slot == 0 && selfTestRun != null)
                {
                    // The test runs on simulated time, one step per tick run since the last frame,
                    // so a slow frame neither skips its short input windows nor outruns the ticks
                    // the simulation dropped.
                    for (; selfTestTick < Sim.Tick; selfTestTick++)
                    {
                        selfTestRun.Update(GameSimulation.TickDuration);
                    }
                }
                else
                {
                    SubmitInput(lp);
                }

                var character = Sim.GetCharacter(lp.Character);
                // Timed respawns happen only outside a match, and only on the authoritative side.
                if (character != null && !character.IsSpawned && Sim.Levels.InPlay
                    && !Sim.Match.IsRunning && !IsClientOfServer)
                {
                    lp.RespawnTimer -= dt;
                    if (lp.RespawnTimer <= 0f)
                    {
                        Sim.Spawn(lp.Character);
                    }
                }
            }
        }

        matchTestRun?.Update(dt);

        // The level is animated to the drawn moment between ticks. This assumes a tick of 1/60 s,
        // so a fraction of 0.5 adds about 8.3 ms.
        levelVisuals.Sync(Sim.Levels.State, Sim.Time + Sim.TickFraction * (1f / 60f));
        pieceVisuals.Sync(Sim.Registry);
        SyncVisuals();
        projectileVisuals.Sync(Sim.Registry);
        UpdateAimArcs();
    }

    /// <summary>Queues the next tick's input; doesn't advance the simulation.</summary>
    private void SubmitInput(LocalPlayer lp)
    {
        var character = Sim.GetCharacter(lp.Character);
        if (character == null)
        {
            return;
        }

        var frame = frameInput.GetValueOrDefault(lp);

        if (lp.Slot == 0)
        {
            frame.Buttons |= devHold;
            if (devMove != float2.Zero)
            {
                frame.Move = devMove;
            }
        }

        // Movement is relative to the camera's flat facing, not the body's.
        var forward = new float3(MathF.Sin(lp.CameraYaw), 0f, MathF.Cos(lp.CameraYaw));
        // Right is forward rotated 90° about +Y. With yaw 0, forward is +Z and right is +X.
        var right = new float3(-forward.Z, 0f, forward.X);
        var wishDirection = forward * frame.Move.Y + right * frame.Move.X;

        bool looking = freeCamera && lp.Slot == 0;
        // With the free camera flying, the body keeps its own facing instead of following the
        // camera.
        float yaw = looking ? character.State.Yaw : lp.AimYaw;
        float pitch = looking ? character.State.Pitch : lp.AimPitch;
        // The command is stamped for the next tick, the one the simulation will run with it.
        var command = new InputCommand(Sim.Tick + 1, new float2(wishDirection.X, wishDirection.Z), yaw, pitch, frame.Buttons, lp.PendingPick);

        // Playing on a server, the input goes to the server instead of the local simulation.
        if (sendInput != null)
        {
            sendInput(command);
        }
        else
        {
            Sim.SubmitInput(lp.Character, command);
        }
        lp.PendingPick = 0;
    }

    /// <summary>
    /// Up to three cards fit in one row; more are laid out in two rows.
    /// </summary>
    public static int CardColumns(int cards) => cards > 3 ? (cards + 1) / 2 : Math.Max(1, cards);

    private void ChooseCard(LocalPlayer lp, PlayerInputFrame frame, int cards, float dt)
    {
        // Time the offer has been on screen, so a press as it appears doesn't pick.
        lp.OfferOpenFor += dt;
        int columns = CardColumns(cards);

        // Up and down move by a whole row. A move that would leave the cards is dropped rather
        // than wrapped. For example, with 3 columns, cursor 4 and NavY −1, the cursor lands on 1.
        int cursor = lp.OfferCursor + frame.NavX + frame.NavY * columns;
        if (cursor >= 0 && cursor < cards)
        {
            lp.OfferCursor = cursor;
        }

        if (frame.DirectPick > 0)
        {
            ChooseCard(lp, frame.DirectPick - 1);
        }
        else if (frame.Confirm)
        {
            ChooseCard(lp, lp.OfferCursor);
        }
    }

    /// <summary>
    /// Takes card <paramref name="index"/> of the player's own standing offer: the pick is
    /// sent with the next <see cref="InputCommand"/>. Something must actually be on offer,
    /// and for long enough.
    /// </summary>
    public void ChooseCard(LocalPlayer lp, int index)
    {
        var offer = Sim.GetCharacter(lp.Character)?.State.Offer;
        // The OfferPickDelay check makes a button press held over from play when the offer appears
        // do nothing.
        if (offer == null || index < 0 || index >= offer.Length || lp.OfferOpenFor < OfferPickDelay)
        {
            return;
        }

        lp.OfferCursor = index;
        // Stored as index + 1 so that 0 can mean "no pick". It is sent with the next command and
        // then cleared.
        lp.PendingPick = index + 1;
    }

    public const float OfferPickDelay = 0.5f;

    public void OfferAllPlayers(OfferKind kind = OfferKind.Normal)
    {
        if (IsClientOfServer)
        {
            return;
        }

        foreach (var p in players)
        {
            Sim.OfferModifiers(p.Character, kind);
        }
    }

    private bool AnyDummiesLeft => dummies.Any(id => Sim.GetCharacter(id) != null);

    private void SyncVisuals()
    {
        if (!modsLoaded)
        {
            return;
        }

        // Every simulated character has a visual, the dummies included.
        foreach (var c in Sim.Characters)
        {
            if (!visuals.ContainsKey(c.Id))
            {
                // Slot −1 marks a character that none of this client's players controls.
                var created = CharacterVisuals.Create(assets, c, PlayerFor(c.Id)?.Slot ?? -1);
                if (created is { } visual)
                {
                    visuals[c.Id] = visual;
                }
            }
        }

        float tickFraction = Sim.TickFraction;
        // Iterates over a copy because entries are removed inside the loop.
        foreach (var pair in visuals.ToArray())
        {
            if (Sim.GetCharacter(pair.Key) == null)
            {
                pair.Value.Dispose();
                visuals.Remove(pair.Key);
                continue;
            }

            var player = PlayerFor(pair.Key);
            if (player is { FirstPerson: true } && Sim.GetCharacter(pair.Key) is { } localCharacter)
            {
                pair.Value.PlaceFirstPerson(FirstPersonWeaponPose(player, localCharacter));
            }

            pair.Value.Sync(tickFraction);
        }
    }

    private void UpdateAimArcs()
    {
        foreach (var lp in players)
        {
            lp.AimArc.Clear();
            lp.AimArcLanding = null;
            var character = Sim.GetCharacter(lp.Character);
            // The arc list is cleared for every player first, so a hidden arc leaves nothing stale
            // behind.
            if (!showAimArc || !lp.FirstPerson || character is not { IsAlive: true })
            {
                continue;
            }

            // Only projectiles that fall get an arc.
            if (character.Stats[StatId.ProjectileGravity] <= 0f)
            {
                continue;
            }

            var sheet = character.Stats;
            var (muzzle, velocity) = character.LaunchFrom(lp.ViewPosition, lp.AimYaw, lp.AimPitch, 0f);
            if (World.ArcCast(muzzle, velocity,
                              sheet[StatId.ProjectileGravity], sheet[StatId.ProjectileLifetime], sheet[StatId.ProjectileRadius],
                              out var landing, out _, character.PhysicsBodyId, lp.AimArc))
            {
                lp.AimArcLanding = landing.Point;
                lp.AimArcOnCharacter = landing.Owner is NetId;
            }
        }
    }

    /// <summary>A weaker hit doesn't replace a stronger marker that is still showing.</summary>
    private static void ShowHit(LocalPlayer lp, HitKind kind)
    {
        // Relies on the HitKind order: a later value outranks an earlier one, and a kill outranks
        // a critical hit.
        if (lp.HitMarker > 0f && lp.HitMarkerKind > kind)
        {
            return;
        }

        // A kill marker stays up 1.6 times as long as an ordinary hit.
        lp.HitMarker = AimTuning.Current.HitMarkerTime * (kind == HitKind.Kill ? 1.6f : 1f);
        lp.HitMarkerKind = kind;
    }

    public override void Dispose()
    {
        App.Instance.gameUI.UnregisterPanel(UILogic.DebugPanel + "Local Game");
        base.Dispose();
    }

    public override void Clear()
    {
        if (Sim != null)
        {
            Sim.EventRaised -= OnGameEvent;
        }

        foreach (var visual in visuals.Values)
        {
            visual.Dispose();
        }

        visuals.Clear();
        projectileVisuals?.Dispose();
        pieceVisuals?.Dispose();
        levelVisuals?.Dispose();
        base.Clear();
    }

    private void DrawImGui()
    {
        if (!IsRunning)
        {
            ImGui.Text("No game running. Start one from the main menu.");
            return;
        }

        ImGui.Checkbox("Aim arc (drooping weapons)", ref showAimArc);
        ImGui.SameLine();
        ImGui.Checkbox("Aim assist (sticks, arrow keys)", ref aimAssist);
        ImGui.Text($"Mouse {(mouseCaptured ? "captured" : "free")} (F1 frees it)");
        if (players.Count == 1)
        {
            ImGui.Checkbox("Free camera (Tab)", ref freeCamera);
        }

        if (players.Count > 1)
        {
            bool separate = players[1].View == PlayerViewKind.OwnWindow;
            if (ImGui.Checkbox("Player 2 in their own window", ref separate))
            {
                SetSeparateWindow(separate);
            }
        }

        if (HasDummies && ImGui.Button("Reset dummies"))
        {
            SpawnDummies();
        }

        if (IsClientOfServer)
        {
            var amber = new float4(1f, 0.62f, 0.18f, 1f);
            ImGui.TextColored(amber, "Playing on a server: changes here are the server's to make.");
        }

        var level = Sim.Levels.State;
        ImGui.Text($"Level: {level.LevelId ?? "-"} ({level.Phase}){(level.NextLevelId == null ? "" : ", next " + level.NextLevelId)}");

        // One button per level; a client of a server can't change levels.
        foreach (var definition in IsClientOfServer ? Array.Empty<LevelDefinition>() : LevelDefinition.All)
        {
            ImGui.SameLine();
            if (ImGui.Button(definition.DisplayName))
            {
                Sim.Levels.Request(definition.Id);
            }
        }

        ImGui.Text($"Tick {Sim.Tick}, networked objects {Sim.Registry.Count}");
        ImGui.Text(lastEvent);

        foreach (var lp in players)
        {
            var input = frameInput.GetValueOrDefault(lp);
            ImGui.Text($"{lp.Name}: {PlayerInput.DisplayName(lp.Device)}, {lp.View}, move {input.Move.X:0.00} {input.Move.Y:0.00}, buttons {input.Buttons}");
        }

        foreach (var line in PlayerInput.DescribeJoysticks())
        {
            ImGui.Text(line);
        }

        foreach (var character in Sim.Characters)
        {
            var state = character.State;
            string summary = state.Spawned
                ? $"{state.Health:0}/{character.Stats[StatId.MaxHealth]:0} hp, {character.Weapon.DisplayName}"
                : "respawning";
            ImGui.Text($"{character.Id} {character.Name}: {summary}, {character.ModifierCount} modifiers");
        }

        if (!IsClientOfServer && ImGui.CollapsingHeader("Modifiers"))
        {
            DrawModifierDebug();
        }
    }

    private int debugCharacter, debugModifier;

    /// <summary>
    /// Inspect and change what each character is carrying and has been offered.
    /// Authoritative only.
    /// </summary>
    private void DrawModifierDebug()
    {
        var characters = Sim.Characters;
        if (characters.Count == 0)
        {
            return;
        }

        // The character list can shrink between frames, so the stored selection is pulled back
        // into range.
        debugCharacter = Math.Clamp(debugCharacter, 0, characters.Count - 1);
        var names = characters.Select(c => c.Name).ToArray();
        ImGui.SetNextItemWidth(160f);
        ImGui.Combo("Character", ref debugCharacter, names, names.Length);

        var character = characters[debugCharacter];
        var all = ModifierDefinition.All;
        if (all.Count > 0)
        {
            debugModifier = Math.Clamp(debugModifier, 0, all.Count - 1);
            var names_ = all.Select(m => $"{m.DisplayName} ({m.Tier})").ToArray();
            ImGui.SetNextItemWidth(220f);
            ImGui.Combo("##give", ref debugModifier, names_, names_.Length);
            ImGui.SameLine();
            if (ImGui.Button("Give") && !Sim.AddModifier(character.Id, all[debugModifier].Id))
            {
                Log.Info($"{character.Name} can't take more of {all[debugModifier].DisplayName}");
            }
        }

        if (ImGui.Button("Offer pick"))
        {
            Sim.OfferModifiers(character.Id);
        }

        ImGui.SameLine();
        if (ImGui.Button("Offer Elite pick"))
        {
            Sim.OfferModifiers(character.Id, OfferKind.Elite);
        }

        ImGui.SameLine();
        if (ImGui.Button("Offer all players"))
        {
            OfferAllPlayers();
        }

        ImGui.SameLine();
        if (ImGui.Button("Clear"))
        {
            Sim.ClearModifiers(character.Id);
        }

        foreach (var owned in character.Modifiers)
        {
            ImGui.BulletText($"{owned.Definition.NameWithStacks(owned.Stacks)}: {owned.Definition.Describe(StatCatalog.Loaded, owned.Stacks).Replace('\n', ',')}".Literal());
        }

        if (character.State.Offer is { } offer)
        {
            ImGui.Text($"Offer ({character.State.OfferKind}): {string.Join(", ", offer)}");
        }

        // Base and final value of every stat. A difference is coloured rather than annotated,
        // so the eye finds the stats a modifier is actually moving.
        if (ImGui.BeginTable("##stats", 3, ImGuiTableFlags.SizingFixedFit | ImGuiTableFlags.RowBg))
        {
            ImGui.TableSetupColumn("Stat");
            ImGui.TableSetupColumn("Base");
            ImGui.TableSetupColumn("Final");
            ImGui.TableHeadersRow();

            var sheet = character.Stats;
            foreach (var id in Enum.GetValues<StatId>())
            {
                ImGui.TableNextRow();
                ImGui.TableNextColumn();
                ImGui.Text(StatCatalog.Loaded[id].Name);
                ImGui.TableNextColumn();
                ImGui.Text($"{sheet.Base(id):0.##}");
                ImGui.TableNextColumn();
                // A small tolerance keeps float rounding from colouring stats no modifier has
                // touched.
                if (MathF.Abs(sheet[id] - sheet.Base(id)) > 1e-4f)
                {
                    var amber = new float4(1f, 0.62f, 0.18f, 1f);
                    ImGui.TextColored(amber, $"{sheet[id]:0.##}");
                }
                else
                {
                    ImGui.Text($"{sheet[id]:0.##}");
                }
            }

            ImGui.EndTable();
        }
    }
}
