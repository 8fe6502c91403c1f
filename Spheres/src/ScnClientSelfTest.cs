using System;
using System.Collections.Generic;
using ValdetorEnv;
using ValdetorEnv.Attributes;
using Ellatix.Numerics;
using Valdetor;
using static Valdetor.BVR;
using Spheres.Client;
using Spheres.Gameplay;
using Spheres.Gameplay.Modifiers;
using Spheres.Network;
using Spheres.Physics;
using Spheres.UI;

namespace Spheres;

/// <summary>
/// Plays a game against a server through the menus, the same way a player does: it joins or
/// creates a match, checks that the match starts, that the server moves the character and sees
/// it fire, then leaves and reports whether every check passed.
/// Weapon offers are answered with the first card once they have been open for a moment.
/// </summary>
public class ScnClientSelfTest : SubNode<ScnEnv>
{
    /// <summary>"quickplay" for a quick match, "create" to host a new game, "code:" followed by a
    /// match code to join by code, otherwise the address of a server to join.</summary>
    [NodeValue("address")]
    public string address = null!;

    [NodeSubnode, ValdetorEnv.Required]
    public MenuFlow menus = null!;

    /// <summary>
    /// This process's local game, set to scripted so this driver can steer it.
    /// </summary>
    [NodeSubnode, ValdetorEnv.Required]
    public ScnLocalGame game = null!;

    [NodeValue]
    public int port = NetProtocol.DefaultPort;

    [NodeValue]
    public float timeout = 90f;

    private float time, stepTime;
    private int step;
    private bool done;
    private NetId me;
    private float3 startPosition;
    private int shots;

    /// <summary>The checks that failed: the run passes when this stays empty.</summary>
    private readonly List<string> failures = [];

    private GameSimulation Sim => GameSimulation.Instance!;

    /// <summary>
    /// Subscribes here so shots are counted from the start; Finish and Dispose both unsubscribe.
    /// </summary>
    public override void Build()
    {
        base.Build();
        game.scripted = true;
        Sim.EventRaised += OnEvent;
        // Checked in this order, so a server address that happens to be "create" or begins with
        // "code:" is never joined directly.
        ScnModLoader.RunOnceAfterLoaded += () =>
        {
            if (address == "quickplay") { menus.QuickPlay(); return; }
            if (address == "create") { menus.CreateGame(true); return; }
            // "code:ABC" joins with the code "ABC".
            if (address.StartsWith("code:")) { menus.JoinWithCode(address["code:".Length..]); return; }
            menus.JoinGame(address, port, $"Tester {Environment.ProcessId}", null);
        };
    }

    private void Report(string line)
    {
        Log.Info($"clienttest: {line}");
    }

    private void Check(bool ok, string what)
    {
        Report((ok ? "ok  " : "FAIL") + " " + what);
        if (!ok) failures.Add(what);
    }

    private void Next() { step++; stepTime = 0; }

    public override void Update(float dt)
    {
        base.Update(dt);
        // Nothing counts until mods have loaded, so loading time does not use up the timeout.
        if (done || !ScnModLoader.LoadComplete) return;
        time += dt;
        stepTime += dt;
        // A timeout fails the run at whatever step it reached; the client's status and message
        // show where it stuck.
        if (time > timeout)
        {
            Check(false, $"finished in time (stuck at step {step}: {ScnNetwork.Instance.Client?.Status} {ScnNetwork.Instance.Client?.Message})");
            Finish();
            return;
        }
        if (game.Players.Count > 0)
        {
            LocalPlayer player = game.Players[0];
            CharacterState? state = Sim.GetCharacter(player.Character)?.State;
            // Only weapon offers are answered, and only after 0.7 s open; other offers stay open.
            if (state?.Offer != null && state.OfferKind == OfferKind.Weapon && player.OfferOpenFor > 0.7f)
            {
                game.ChooseCard(player, 0);
            }
        }
        GameClient? client = ScnNetwork.Instance.Client;
        switch (step)
        {
            case 0:
                // Step 0 waits for the lobby. Seats are counted from zero, so one is added for the
                // report.
                if (client is { Status: GameClient.ClientStatus.InLobby, Lobby: { } lobby })
                {
                    Check(true, $"joined {client.Address}:{client.Port}, seat {lobby.YourSeat + 1} of {lobby.Seats.Length}");
                    if (menus.MatchCode is { } code) Report($"code {code}");
                    client.SendChoice("default", true);
                    Next();
                }
                // The matchmaker or the server said no: the run ends with the reason the menus show.
                else if (client is null && menus.NetError != "")
                {
                    Check(false, $"joined ({menus.NetError})");
                    Finish();
                }
                break;
            case 1:
                if (client is { Status: GameClient.ClientStatus.InMatch } && game.IsClientOfServer)
                {
                    me = client.Character;
                    Check(Sim.IsReplica && game.Players.Count == 1 && game.Players[0].Character == me, $"the match started, playing {me}");
                    Next();
                }
                break;
            case 2:
                // Waits until the level is in play, the character is alive with no offer open, and
                // half a second has passed in this step. The start position for the movement check
                // is taken here.
                if (Sim.Levels.InPlay && Sim.GetCharacter(me) is { IsAlive: true, State: { Offer: null } } character && stepTime > 0.5f)
                {
                    startPosition = character.State.Position;
                    Check(Sim.LevelColliders.ActiveLevelId == Sim.Levels.State.LevelId, "the level's colliders are in (" + Sim.Levels.State.LevelId + ")");
                    // Casts from the eye to 2 m below the feet and ignores the character's own
                    // body.
                    Check(PhysicsWorld.Instance.Raycast(character.Eye, character.State.Position - new float3(0, 2, 0), out _, character.PhysicsBodyId),
                        "standing on the level");
                    // Walks forward while holding fire for the 2 s of step 3. OnEvent counts the
                    // shots.
                    game.devMove = new float2(0, 1);
                    game.devHold = InputButtons.Fire;
                    Next();
                }
                break;
            case 3:
                if (stepTime > 2)
                {
                    game.devMove = float2.Zero;
                    game.devHold = InputButtons.None;
                    float moved = (Sim.GetCharacter(me)!.State.Position - startPosition).Length();
                    // Needs more than 1 m of movement over those 2 s.
                    Check(moved > 1, $"the server moved us ({moved:0.0} m)");
                    Check(shots > 0, $"the server saw us fire ({shots} shots)");
                    Report($"updates: {client!.UpdatesReceived} taken, {client.BytesPerSecond / 1024f:0.0} KB/s");
                    menus.LeaveGame();
                    Next();
                }
                break;
            case 4:
                // Allows 1 s for leaving to take effect before checking that the client is gone.
                if (stepTime > 1)
                {
                    Check(ScnNetwork.Instance.Client == null && !game.IsRunning && !Sim.IsReplica, $"left, back in the menus ({menus.Current})");
                    Finish();
                }
                break;
        }
    }

    private void Finish()
    {
        // Setting done stops Update. Unsubscribing stops shot counting after the run ends.
        done = true;
        Sim.EventRaised -= OnEvent;
        Report(failures.Count == 0 ? "PASS" : $"FAIL ({failures.Count}): {string.Join("; ", failures)}");
        Window.ShouldClose = true;
    }

    private void OnEvent(GameEvent e)
    {
        // Until step 1 sets me, it holds its default, and the validity test keeps shots from
        // counting against it.
        if (e is ProjectileFired f && f.Shooter == me && me.IsValid) shots++;
    }

    public override void Dispose()
    {
        // Finish may never have run, so Dispose unsubscribes too.
        if (Sim is not null) Sim.EventRaised -= OnEvent;
        base.Dispose();
    }
}
