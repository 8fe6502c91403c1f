/*
 * Runs a scripted two-process network round and reports pass or fail in the log. Build hooks the
 * simulation's event stream and, once content has loaded, either hosts with shortened round rules
 * or joins 127.0.0.1. Each Update advances a step machine: `step` selects a case whose `when`
 * guard waits for a condition, then Next moves on and restarts stepTime. OnEvent feeds counters
 * and captured offers, which later steps check. The host and joiner scripts are separate switches
 * over the same step counter, and they rely on each other's actions: the host eliminates the
 * joiner, and the joiner picks its second card. Finish logs the verdict and closes the window; a
 * global timeout forces it.
 */
using Ellatix.Numerics;
using Valdetor;
using ValdetorEnv;
using Spheres.Client;
using Spheres.Gameplay;
using Spheres.Gameplay.Levels;
using Spheres.Network;
using Spheres.Physics;
using Spheres.UI;

namespace Spheres;

/// <summary>
/// A two player round over real sockets, run as two processes by a script: the host
/// with `--net-selftest host`, the joiner with `--net-selftest` and any other value. The host runs the
/// simulation, the joiner only sends input and draws what comes back.
/// </summary>
public class ScnNetSelfTest : SubNode<ScnEnv>
{
    /// <summary>
    /// Program sets this from `--port`, or 27099 when that flag is missing or not positive.
    /// </summary>
    public int port = 27099;
    public bool host;

    /// <summary>How long it waits, in seconds, before it fails.</summary>
    public float timeout = 90f;

    /// <summary>
    /// menus and game must be assigned by the creator before Build runs, because Build and the load
    /// callback use them directly.
    /// </summary>
    public MenuFlow menus = null!;
    public ScnLocalGame game = null!;

    /// <summary>
    /// Descriptions of failed checks, joined into the final FAIL line.
    /// </summary>
    private readonly List<string> failures = [];
    /// <summary>
    /// Seconds since content finished loading; compared against timeout.
    /// </summary>
    private float time;
    /// <summary>
    /// Seconds since the last Next; steps use it to wait a fixed time.
    /// </summary>
    private float stepTime;
    /// <summary>
    /// The host and the joiner give different meanings to the same step numbers.
    /// </summary>
    private int step;
    private bool done;

    /// <summary>
    /// The host fills me and other from the seats at step 1. The joiner fills me at step 1 and
    /// other at step 2. Until then they hold their default value, which OnEvent compares against.
    /// </summary>
    private NetId me;
    private NetId other;
    private float3 roundStartPosition;
    private int shotsByJoiner;
    private string[]? joinerOffer;
    private string? joinerPick;
    private int roundsStarted;
    /// <summary>
    /// Only the joiner sets this, when its own character dies.
    /// </summary>
    private bool sawMyDeath;

    private GameSimulation Sim => GameSimulation.Instance;

    /// <inheritdoc />
    public override void Build()
    {
        // game.scripted is set before the first frame, and the event handler is attached before
        // any round can raise events.
        base.Build();
        game.scripted = true;
        Sim.EventRaised += OnEvent;
        // Hosting or joining is deferred until the mod loader reports completion, so the level
        // content exists first.
        ScnModLoader.RunOnceAfterLoaded += () =>
        {
            if (host)
            {
                menus.HostGame(port, "Host", false);
                // the usual rules, with short round ends and a time limit on the picks
                var rules = Gameplay.Match.MatchRules.Current;
                // Rules are replaced right after hosting. Four fields are copied from the current
                // rules, and the round end is cut to 0.4 s and the pick time is capped at 20 s so
                // the script stays inside the timeout.
                Sim.Match.Rules = new Gameplay.Match.MatchRules
                {
                    Id = "nettest",
                    RoundsPerLevel = rules.RoundsPerLevel,
                    MinRounds = rules.MinRounds,
                    WinLead = rules.WinLead,
                    SuddenDeathRound = rules.SuddenDeathRound,
                    RoundEndTime = 0.4f,
                    PickTimeLimit = 20f,
                };
            }
            else
                menus.JoinGame("127.0.0.1", port, "Guest");
        };
    }

    private void Report(string line) => Log.Info($"nettest: {line}");

    /// <summary>
    /// The "ok  " and "FAIL" markers have the same width, so the check text lines up in the log.
    /// </summary>
    private void Check(bool ok, string what)
    {
        Report((ok ? "ok  " : "FAIL") + " " + what);
        if (!ok)
            failures.Add(what);
    }

    /// <summary>
    /// "The joiner" is `other` on the host and `me` on the joiner, so both processes track the same
    /// player's shots, offers and picks.
    /// </summary>
    private void OnEvent(GameEvent e)
    {
        switch (e)
        {
            case RoundStarted:
                roundsStarted++;
                break;
            case ProjectileFired shot when shot.Shooter == (host ? other : me) && shot.Shooter.IsValid:
                shotsByJoiner++;
                break;
            // Weapon offers are excluded, so joinerOffer ends up holding the card offer made after
            // the joiner dies.
            case ModifiersOffered o when o.Kind != Gameplay.Modifiers.OfferKind.Weapon && o.Character == (host ? other : me):
                joinerOffer = o.Offer;
                break;
            case ModifierAdded a when a.Picked && a.Character == (host ? other : me):
                joinerPick = a.ModifierId;
                break;
            case CharacterDied d when !host && d.Victim == me:
                sawMyDeath = true;
                break;
        }
    }

    private void Next()
    {
        step++;
        stepTime = 0;
    }

    /// <summary>
    /// Nothing runs before loading completes or after Finish sets done. The timers also start only
    /// after loading.
    /// </summary>
    public override void Update(float dt)
    {
        base.Update(dt);
        if (done || !ScnModLoader.LoadComplete)
            return;
        time += dt;
        stepTime += dt;

        // The failure names the step the run was stuck on.
        if (time > timeout)
        {
            Check(false, $"finished in time (stuck at step {step})");
            Finish();
            return;
        }

        // the weapon pick: the host takes the first card, the joiner the railgun
        if (game.Players.Count > 0)
        {
            // Each process has one local player at index 0. A weapon offer is answered only after
            // it has been open 0.7 s: the host takes card 0 and the joiner takes the index of
            // "railgun" in the offer.
            var p = game.Players[0];
            var state = Sim.GetCharacter(p.Character)?.State;
            if (state?.Offer is { } offer && state.OfferKind == Gameplay.Modifiers.OfferKind.Weapon && p.OfferOpenFor > 0.7f)
                game.ChooseCard(p, host ? 0 : Array.IndexOf(offer, "railgun"));
        }

        if (host)
            UpdateHost();
        else
            UpdateJoiner();
    }

    private void UpdateHost()
    {
        var server = ScnNetwork.Instance.Server;
        switch (step)
        {
            // Waits until hosting has created the server, then sets the host's own lobby choice,
            // the same "default", true pair that the joiner sends.
            case 0 when server is not null:
                server.SetLocalChoice("default", true);
                Report($"hosting on port {server.Port}; waiting for the joiner");
                Next();
                break;
            // A null reason means the server can start, which is taken to mean the joiner is
            // seated and ready.
            case 1 when server.CannotStartReason() is null:
                Check(menus.StartNetworkMatch(), "the match starts once both are ready");
                // Seat 0 is the host and seat 1 the joiner, matching the joiner's check that
                // YourSeat is 1.
                me = server.Seats[0].Character;
                other = server.Seats[1].Character;
                Report($"seats: {string.Join(", ", server.Seats.Select(s => $"{s.Name} {s.Character}"))}");
                Next();
                break;
            // Waits for the first round and a live joiner before recording the joiner's start
            // position, which step 3 measures movement from.
            case 2 when roundsStarted >= 1:
                {
                    var c = Sim.GetCharacter(other);
                    if (c is not null && c.IsAlive)
                    {
                        roundStartPosition = c.State.Position;
                        Next();
                    }
                    break;
                }
            // After 3 s of play, checks both weapons. The host's "blaster" is expected because the
            // host always takes card 0.
            case 3:
                if (stepTime > 3)
                {
                    // each holds the weapon they picked
                    Check(Sim.GetCharacter(other)!.State.WeaponId == "railgun"
                          && Sim.GetCharacter(me)!.State.WeaponId == "blaster",
                        $"each holds the weapon they chose (host {Sim.GetCharacter(me)!.State.WeaponId}, joiner {Sim.GetCharacter(other)!.State.WeaponId})");
                    var moved = (Sim.GetCharacter(other)!.State.Position - roundStartPosition).Length();
                    Check(moved > 1f, $"the joiner's input moves them on the server ({moved:0.0} m)");
                    Check(shotsByJoiner > 0, $"the joiner's input fires on the server ({shotsByJoiner} shots)");
                    // BytesPerSecond / 1024 gives KB/s; for example 20480 bytes per second shows
                    // as 20.0.
                    Report($"updates: {server.BytesPerSecond / 1024f:0.0} KB/s to the joiner");
                    // and the round ends
                    Sim.Eliminate(other);
                    Next();
                }
                break;
            case 4 when joinerPick is not null:
                // Index 1 matches the joiner's ChooseCard(…, 1) at its step 4.
                Check(joinerOffer is { Length: > 1 } && joinerPick == joinerOffer[1],
                    $"the joiner picked their second card ({joinerPick}; offered {string.Join(", ", joinerOffer ?? [])})");
                Check(Sim.GetCharacter(other)!.State.Modifiers.Contains(joinerPick!), "the joiner holds it");
                Next();
                break;
            // Waits for round 2 to have started and then 1 s more, so the match state has settled
            // before the score check.
            case 5 when roundsStarted >= 2 && stepTime > 1:
                // the round ended when the joiner died; the match carried on
                Check(Sim.Match.State.Round == 2 && Sim.Match.State.ScoreOf(me) == 1,
                    $"round 2, the host 1 up ({string.Join("-", Sim.Match.State.Scores)})");
                // the host leaves, which closes the server
                menus.LeaveGame();
                Next();
                break;
            // One second after leaving, the server must be gone and the game stopped.
            case 6 when stepTime > 1:
                Check(ScnNetwork.Instance.Server is null && !game.IsRunning, "the game is closed");
                Finish();
                break;
        }
    }

    private void UpdateJoiner()
    {
        var client = ScnNetwork.Instance.Client;
        switch (step)
        {
            // This pattern requires a non-null client that is in the lobby with a lobby snapshot.
            // YourSeat is zero-based, so seat 1 is logged as "2".
            case 0 when client is { Status: GameClient.ClientStatus.InLobby, Lobby: { } lobby }:
                Check(lobby.Seats.Length == 2 && lobby.YourSeat == 1, $"joined the lobby, seat {lobby.YourSeat + 1} of {lobby.Seats.Length}");
                client.SendChoice("default", true);
                Next();
                break;
            case 1 when client.Status == GameClient.ClientStatus.InMatch && game.IsClientOfServer:
                me = client.Character;
                // On the joiner the simulation must be a replica that the server drives, with one
                // local player bound to the assigned character.
                Check(Sim.IsReplica && game.Players.Count == 1 && game.Players[0].Character == me, $"the match started, playing {me}");
                Next();
                break;
            // The other character is whichever one is not ours; with none found it is NetId.None
            // and the capsule check below fails. Like the host, it waits for round 1: the level
            // is already in play while the weapons are chosen, and is built again before the round.
            case 2 when roundsStarted >= 1 && Sim.Levels.InPlay && Sim.GetCharacter(me) is { IsAlive: true } m:
                other = Sim.Characters.FirstOrDefault(c => c.Id != me)?.Id ?? NetId.None;
                roundStartPosition = m.State.Position;
                // the world is there: the level's colliders loaded and the capsule stands on them
                Check(Sim.LevelColliders.ActiveLevelId == Sim.Levels.State.LevelId,
                    $"the level's colliders are in ({Sim.Levels.State.LevelId})");
                // A ray from the eye down to 2 m below the feet, ignoring the joiner's own body,
                // must hit the replicated level geometry.
                Check(PhysicsWorld.Instance.Raycast(m.Eye, m.State.Position - new float3(0, 2, 0), out _, m.PhysicsBodyId),
                    "standing on the copy's level");
                if (Sim.GetCharacter(other) is { IsAlive: true } o)
                {
                    // c is the middle of the host's capsule. A ray from 3 m above down to that
                    // point must hit a body owned by the host's id.
                    var c = o.State.Position + new float3(0, o.Definition.ColliderHeight / 2, 0);
                    Check(PhysicsWorld.Instance.Raycast(c + new float3(0, 3, 0), c, out var hit)
                          && hit.Owner is NetId n && n == other,
                        "the host's capsule is where the host is");
                }
                else
                    Check(false, "the host is in the round");
                // Holding a constant (0, 1) move input and Fire is what the host's step 3 measures
                // as movement and shots.
                game.devMove = new float2(0, 1);
                game.devHold = InputButtons.Fire;
                Next();
                break;
            // After 2 s the inputs are released and the same movement and shot checks are made
            // from the replica's side.
            case 3:
                if (stepTime > 2)
                {
                    Check(Sim.GetCharacter(me)!.State.WeaponId == "railgun",
                        $"holding the weapon we chose ({Sim.GetCharacter(me)!.State.WeaponId})");
                    game.devMove = float2.Zero;
                    game.devHold = InputButtons.None;
                    var moved = (Sim.GetCharacter(me)!.State.Position - roundStartPosition).Length();
                    Check(moved > 1f, $"moved on the server, as the copy shows ({moved:0.0} m)");
                    Check(shotsByJoiner > 0, $"the server says we fired ({shotsByJoiner} shots)");
                    Report($"updates: {client.UpdatesReceived} taken, {client.BytesPerSecond / 1024f:0.0} KB/s");
                    Next();
                }
                break;
            // Waits for the death, the card offer event, and the same 0.7 s open delay used for
            // weapon picks.
            case 4 when sawMyDeath && joinerOffer is not null && game.Players[0].OfferOpenFor > 0.7f:
                // we died: the server offered us a card, the copy has it
                Check(Sim.GetCharacter(me)!.State.Offer is { Length: > 1 }, $"offered a pick: {string.Join(", ", joinerOffer)}");
                game.ChooseCard(game.Players[0], 1);
                Next();
                break;
            // Waits for the server's ModifierAdded event for the chosen card, then checks it is
            // the second card and is held.
            case 5 when joinerPick is not null:
                Check(joinerPick == joinerOffer![1] && Sim.GetCharacter(me)!.State.Modifiers.Contains(joinerPick),
                    $"the server gave us the second card ({joinerPick})");
                Next();
                break;
            // The client is dropped when the host leaves; the menus must show the online screen
            // with a "host left" error.
            case 6 when ScnNetwork.Instance.Client is null:
                // the host left: we're told and back in the menu
                Check(!game.IsRunning && !Sim.IsReplica && menus.Current == MenuScreen.PlayOnline, $"back in the online menu ({menus.Current})");
                Report($"told: {menus.NetError}");
                Check(menus.NetError.Contains("host left"), "told the host left");
                Finish();
                break;
        }
    }

    /// <summary>
    /// Setting done stops further Update work. The handler is detached before the window is asked
    /// to close.
    /// </summary>
    private void Finish()
    {
        done = true;
        Sim.EventRaised -= OnEvent;
        Report(failures.Count == 0 ? "PASS" : $"FAIL ({failures.Count}): {string.Join("; ", failures)}");
        Valdetor.BVR.Window.ShouldClose = true;
    }

    /// <inheritdoc />
    public override void Dispose()
    {
        // GameSimulation.Instance may already be null when disposal happens.
        if (Sim is not null)
            Sim.EventRaised -= OnEvent;
        base.Dispose();
    }
}
