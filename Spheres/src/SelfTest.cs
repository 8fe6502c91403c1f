/*
 * Drives a scripted, frame-by-frame check of a running game simulation and collects one readable
 * result line per check. Update is called every frame. It advances a stage counter and a per-stage
 * clock, sends the player's input for that frame, and moves to the next stage once the stage's
 * time or level condition is met. OnEvent listens to simulation events and fills counters and
 * lists that later stages read back. CheckModifiers runs in a single frame at stage 14. Every
 * result goes through Report, and stage 29 dumps them all and closes the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ellatix.Numerics;
using BVR = Valdetor.BVR;
using Spheres.Client;

namespace Spheres;
using Spheres.Gameplay;
using Spheres.Gameplay.Levels;
using Spheres.Gameplay.Modifiers;
using Spheres.Physics;

/// <summary>
/// A scripted pass through movement, weapons, modifiers, jump pads, level changes, water and
/// breakable pieces. It needs no inputs and answers with one observable fact per result.
/// </summary>
public class SelfTest
{
    /// <summary>
    /// The simulation under test. Input, teleports, level requests, damage and snapshots all go
    /// through it.
    /// </summary>
    private readonly GameSimulation sim;
    /// <summary>
    /// Queried directly for arc casts and downward rays, outside the simulation's own stepping.
    /// </summary>
    private readonly PhysicsWorld world;
    private readonly NetId player;
    /// <summary>
    /// Indexed directly, so stage 1 needs at least three entries and stage 4 reads entry 2.
    /// </summary>
    private readonly IReadOnlyList<NetId> dummies;

    /// <summary>
    /// Level ids passed to sim.Levels.Request and compared against sim.Levels.State.LevelId to tell
    /// when a switch has finished.
    /// </summary>
    private const string Ziggurat = "lvl-ziggurat";
    private const string Spires = "lvl-spires";
    private const string Lagoon = "lvl-lagoon";
    private const string Tidepools = "lvl-tidepools";
    /// <summary>
    /// Yaw in radians, shared by stages 6 and 7 so the predicted arc and the real shot leave in the
    /// same direction.
    /// </summary>
    private const float LobYaw = 0.3f;

    /// <summary>
    /// Looked up afresh on each access, so it can be null or unspawned; Update checks IsSpawned
    /// before reading the position.
    /// </summary>
    private Character Player => sim.GetCharacter(player);
    /// <summary>
    /// Seconds since the current stage began. Next resets it to zero, so `t &lt; dt * 1.5f` is true
    /// only on a stage's first frame (at dt = 1/60, the first frame has t = 0.0167 &lt; 0.025 and
    /// the second has t = 0.033).
    /// </summary>
    private float t;
    /// <summary>
    /// Selects the case in Update's switch and gates some OnEvent cases. Past 29, no case matches,
    /// so Update only keeps the clock.
    /// </summary>
    private int stage;
    /// <summary>
    /// Highest foot Y seen while the player is spawned, raised every frame in Update. Stages 5, 8,
    /// 19 and 23 reset it on their first frame to measure one jump or launch.
    /// </summary>
    private float maxY;
    /// <summary>
    /// Counts damage to any character other than the player and is never reset, so stage 4's count
    /// also includes anything from stage 1.
    /// </summary>
    private int damageEvents;
    /// <summary>
    /// First projectile the player fires during stage 7. Its hit event is compared with
    /// lobPredicted.
    /// </summary>
    private NetId lobShot;
    /// <summary>
    /// Landing point from stage 6's arc cast, used to measure how far the real lob landed from it.
    /// </summary>
    private float3 lobPredicted;
    /// <summary>
    /// Player shots counted only during stages 15 and 26, reset at the start of each.
    /// </summary>
    private int shotsFired;
    /// <summary>
    /// Snapshot of the offer taken at stage 16's first frame, so the report can still show it after
    /// the pick clears it.
    /// </summary>
    private string[] offered;
    /// <summary>
    /// Formatted damage amounts, with "crit" appended for criticals, for hits on anyone but the
    /// player; cleared at the start of stage 17.
    /// </summary>
    private readonly List<string> hits = new();
    private readonly List<string> results = new();
    /// <summary>
    /// Level phase names with their level id, in arrival order; cleared before each level request
    /// that is checked.
    /// </summary>
    private readonly List<string> phases = new();

    /// <summary>When the player was first eliminated without a killer (-1 until then).</summary>
    private float fellAfter = -1f;

    /// <param name="dummies">The target dummies.</param>
    public SelfTest(GameSimulation sim, PhysicsWorld world, NetId player, IReadOnlyList<NetId> dummies)
    {
        this.sim = sim;
        this.world = world;
        this.player = player;
        this.dummies = dummies;
        // All event-driven counters depend on this subscription, which happens as soon as the test
        // is constructed.
        sim.EventRaised += OnEvent;
    }

    private void OnEvent(GameEvent e)
    {
        // Case order matters: the first matching pattern wins, and the guards limit each event to
        // the stage that reads it.
        switch (e)
        {
            case LevelPhaseChanged c:
                // Stored as "Phase(levelId)" so a level switch can be shown as a chain like "A > B
                // > C".
                phases.Add($"{c.Phase}({c.LevelId})");
                break;

            case CharacterDamaged d when d.Target != player:
                damageEvents += 1;
                hits.Add(d.Critical ? $"{d.Amount:0} crit" : $"{d.Amount:0}");
                break;

            // Only the first player shot in stage 7 is kept. Once lobShot is valid, later shots
            // fall through to the next case, which in stage 7 does not count them either.
            case ProjectileFired f when f.Shooter == player && stage == 7 && !lobShot.IsValid:
                lobShot = f.Projectile;
                break;

            case ProjectileFired f when f.Shooter == player && (stage == 15 || stage == 26):
                shotsFired += 1;
                break;

            case JumpPadLaunched pad when pad.Character == player:
                padLaunches += 1;
                break;

            // The `fellAfter < 0f` guard keeps only the first killerless death. The value stored
            // is the stage-relative clock, not total run time.
            case CharacterDied died when died.Victim == player && !died.Killer.IsValid && fellAfter < 0f:
                fellAfter = t;
                break;

            case PieceBroken b:
                // Never cleared, so a piece index stays recorded even after the level is reloaded.
                broken.Add(b.Index);
                break;

            case Splashed s when s.Character == player:
                playerSplashes += 1;
                break;

            case ProjectileHit h when h.Projectile == lobShot:
                // A hit with no valid target is reported as the environment. A target without a
                // character falls back to its id text.
                Report($"lob landed: {(h.Target.IsValid ? sim.GetCharacter(h.Target)?.Name ?? h.Target.ToString() : "environment")} " +
                       $"at {h.Point} (off prediction by {(h.Point - lobPredicted).Length():0.000} m)");
                break;
        }
    }

    private int padLaunches;

    /// <summary>
    /// Keeps the line for the final summary in stage 29 and also logs it right away with a
    /// "selftest: " prefix.
    /// </summary>
    private void Report(string line)
    {
        results.Add(line);
        Log.Info("selftest: " + line);
    }

    /// <summary>
    /// Stamps the command with the tick after the current one. Only the X and Z of move are sent,
    /// as the float2 movement, so its Y is always dropped.
    /// </summary>
    private void Send(float3 move, float yaw, InputButtons buttons = InputButtons.None, int modifierPick = 0, float pitch = 0f) =>
        sim.SubmitInput(player, new InputCommand(sim.Tick + 1, new float2(move.X, move.Z), yaw, pitch, buttons, modifierPick));

    /// <summary>
    /// Runs synchronously in one frame and leaves the player with no modifiers and the blaster
    /// equipped. Health is set directly between checks so each expected value starts from a known
    /// number.
    /// </summary>
    private void CheckModifiers(Character p)
    {
        // The dummy still standing, before the test strips everything from the player.
        Character dummy = sim.Characters.First(c => c.Id != player && c.IsAlive);
        sim.ClearModifiers(player);
        sim.Equip(player, "blaster");

        // Baseline read after clearing and equipping, so it is the blaster's plain damage (20, as
        // the final cleared report expects).
        float damage = p.Stats[Spheres.Gameplay.Stats.StatId.Damage];
        sim.AddModifier(player, "mod-hard-hitter", effects: false);
        sim.AddModifier(player, "mod-hard-hitter", effects: false);
        sim.AddModifier(player, "mod-thick-skin", effects: false);

        // Expected arithmetic: two +10% on 20 adds up to 20 × 1.2 = 24, and one Thick Skin raises
        // max health 100 to 120 with current health following it.
        Report($"modifiers: damage {damage} -> {p.Stats[Spheres.Gameplay.Stats.StatId.Damage]:0.##} (expect 24, two +10%), max health {p.Stats[Spheres.Gameplay.Stats.StatId.MaxHealth]} " +
            $"(expect 120), health {p.State.Health} (expect 120: went up with it)");

        // The && short-circuits, so if the first add is refused the second is never tried and
        // secondTaken is also false.
        bool secondTaken = sim.AddModifier(player, "mod-glass-cannon", effects: false)
            && sim.AddModifier(player, "mod-glass-cannon", effects: false);
        Report($"unique: second Glass Cannon accepted {secondTaken} (expect False); max health {p.Stats[Spheres.Gameplay.Stats.StatId.MaxHealth]} " +
            $"(expect 90 = 120 - 25% of 120)");

        // All structural: what an item does, without running its on-change effects.
        sim.ClearModifiers(player);
        sim.AddModifier(player, "mod-vampire", effects: false);
        // Lifesteal expectation: 20 dealt at health 50 should end at 54, that is, 4 points back
        // from 20 damage.
        p.State.Health = 50;
        sim.Damage(dummy.Id, 20, player, critical: false);
        Report($"lifesteal: dealt 20, health 50 -> {p.State.Health:0.##} (expect 54)");

        sim.ClearModifiers(player);
        sim.AddModifier(player, "mod-thorns", effects: false);
        // Both sides carry thorns, and the player is the attacker; 100 to the expected 93 is the
        // reflected share.
        sim.AddModifier(dummy.Id, "mod-thorns", effects: false);
        p.State.Health = 100;
        float dummyBefore = dummy.State.Health;
        sim.Damage(dummy.Id, 20, player, critical: false);
        Report($"thorns both ways: player 100 -> {p.State.Health:0.##} (expect 93), dummy lost {dummyBefore - dummy.State.Health:0.##} (expect 20)");

        // The dummy stands in the blast.
        sim.ClearModifiers(dummy.Id);
        dummyBefore = dummy.State.Health;
        // Centered 1 m above the dummy's feet with radius 2.5 and 10 damage. The player's health
        // is expected to stay at 93, so the owner takes no blast damage.
        sim.Explode(player, dummy.State.Position + new float3(0f, 1f, 0f), 2.5f, 10f);
        Report($"explosion: dummy lost {dummyBefore - dummy.State.Health:0.##} (expect 10), player health {p.State.Health:0.##} " +
            $"(expect 93: own blast)");

        sim.ClearModifiers(player);
        Report($"cleared: damage {p.Stats[Spheres.Gameplay.Stats.StatId.Damage]}, max health {p.Stats[Spheres.Gameplay.Stats.StatId.MaxHealth]} (expect 20, 100)");
    }

    /// <summary>
    /// The scene driver.
    /// </summary>
    /// <param name="dt">Seconds the last frame took.</param>
    public void Update(float dt)
    {
        // Advanced before the switch, so first-frame checks see t equal to dt rather than zero.
        t += dt;

        // Samples maxY every frame, whatever the stage, before the stage logic runs.
        if (Player is { IsSpawned: true } p)
        {
            maxY = MathF.Max(maxY, p.State.Position.Y);
        }

        switch (stage)
        {
            case 0:
                Send(float3.Zero, 0f);
                // Holds the clock at zero until the ziggurat is in play, so the 0.5 s wait counts
                // only from when the level is ready.
                if (!sim.Levels.InPlay || sim.Levels.State.LevelId != Ziggurat)
                {
                    t = 0f;
                }
                if (t > 0.5f)
                {
                    GameSnapshot snap = sim.TakeSnapshot();
                    Report($"start on {sim.Levels.State.LevelId}: player {player} at {Player.State.Position} (expect 0 0 -19.5), grounded {Player.State.Grounded}; " +
                        $"snapshot tick {snap.Tick} has {snap.Objects.Length} objects " +
                        $"({string.Join(", ", from o in snap.Objects select $"{o.Kind} {o.Id}")})");
                    Next();
                }
                break;

            case 1:
                // On the first tick, move the player and two dummies into the open.
                if (t < dt * 1.5f)
                {
                    sim.Teleport(player, new float3(6f, 0f, -17.5f));
                    sim.Teleport(dummies[1], new float3(6f, 0f, -12f));
                    sim.Teleport(dummies[2], new float3(9.5f, 0f, -12f));
                }
                // Fire and Focus are held for the whole stage at yaw 0. The expected 0 damage
                // events checks that shots toward the obelisk reach no dummy.
                Send(float3.Zero, 0f, InputButtons.Fire | InputButtons.Focus);
                if (t > 1.2f)
                {
                    Report($"fired at the obelisk: dummy damage events {damageEvents} (expect 0)");
                    Next();
                }
                break;

            case 2:
                // Strafes along +X for 0.55 s, then stage 3 stands still for 0.2 s before reading
                // where the player stopped.
                Send(new float3(1, 0, 0), yaw: 0f, InputButtons.None);
                if (t > 0.55f)
                {
                    Next();
                }
                break;

            case 3:
                Send(float3.Zero, 0f);
                if (t > 0.2f)
                {
                    Report($"strafed to {Player.State.Position} (expect about 9.3 0 -17.5)");
                    Next();
                }
                break;

            case 4:
                // Shoot at dummy C every 0.45 s.
                bool fire = t > 0.3f && (t % 0.45f) < 0.05f;
                // Yaw and pitch are recomputed each frame from live positions and aim 1 m above
                // the dummy's feet.
                Send(float3.Zero, YawTo(dummies[2]), InputButtons.Focus | (fire ? InputButtons.Fire : InputButtons.None), pitch: PitchTo(dummies[2], 1.0f));
                if (t > 3.0f)
                {
                    // Saved before the report because the check is whether the id still resolves
                    // to a character and whether the registry still holds it.
                    NetId gone = dummies[2];
                    Report($"fired at Dummy C: damage events {damageEvents}; Dummy C still in game {sim.GetCharacter(gone) != null}, " +
                        $"in registry {sim.Registry.Contains(gone)} (expect 5, removed)");
                    Next();
                }
                break;

            case 5:
                // Jump and track the peak.
                Send(float3.Zero, 0f, t < 0.1f ? InputButtons.Jump : InputButtons.None);
                // The peak is reset on the first frame, after Update has already raised it, so it
                // measures from the standing height.
                if (t < dt * 1.5f)
                {
                    maxY = Player.State.Position.Y;
                }
                if (t > 1.5f)
                {
                    Report($"jump: peak {maxY:0.00} m, landed at y {Player.State.Position.Y:0.00}, grounded {Player.State.Grounded}");
                    Next();
                }
                break;

            case 6:
                // Equip the lobber and predict where its shot lands.
                Send(float3.Zero, yaw: LobYaw, InputButtons.Focus);
                // Teleport and equip happen on the first frame, and the prediction waits 0.3 s so
                // the muzzle pose reflects the new weapon and position.
                if (t < dt * 1.5f)
                {
                    sim.Teleport(player, new float3(-9f, 0f, -18f));
                    sim.Equip(player, "lobber");
                }
                if (t > 0.3f)
                {
                    Spheres.Gameplay.Stats.StatSheet stats = Player.Stats;
                    var (origin, dir) = Player.MuzzleLaunch();
                    // Uses the lobber's own gravity, lifetime and radius stats from the player's
                    // sheet, so the cast follows the same arc parameters the shot carries.
                    bool hit = world.ArcCast(origin, dir, stats[Spheres.Gameplay.Stats.StatId.ProjectileGravity],
                        stats[Spheres.Gameplay.Stats.StatId.ProjectileLifetime], stats[Spheres.Gameplay.Stats.StatId.ProjectileRadius],
                        out PhysicsHit arcHit, out float arcTime, Player.PhysicsBodyId);
                    lobPredicted = arcHit.Point;
                    Report($"lob prediction: hit {hit}, owner {arcHit.Owner ?? "none"}, at {arcHit.Point} after {arcTime:0.00}s");
                    Next();
                }
                break;

            case 7:
                // Fire is held only for t < 0.05 s, a single trigger pull. The landing is reported
                // from OnEvent when that shot hits.
                Send(float3.Zero, LobYaw, InputButtons.Focus | (t < 0.05f ? InputButtons.Fire : InputButtons.None));
                if (t > 2.5f)
                {
                    Next();
                }
                break;

            case 8:
                // Walk onto the jump pad and track how high it throws him.
                if (t < dt * 1.5f)
                {
                    sim.Equip(player, "blaster");
                    sim.Teleport(player, new float3(12.8f, 0f, 9.3f));
                    maxY = 0f;
                    padLaunches = 0;
                }
                // Walks forward along +Z until the first launch event, then stops so the rest of
                // the flight is the pad's alone.
                Send(padLaunches == 0 ? new float3(0, 0, 1) : float3.Zero, 0f);
                if (t > 2.0f)
                {
                    Report($"stepped onto the jump pad: launched {padLaunches > 0}, rose to {maxY:0.0} m (expect True, about 10)");
                    Next();
                }
                break;

            case 9:
                // Walk west up the ramps.
                if (t < dt * 1.5f)
                {
                    sim.Teleport(player, new float3(18f, 0f, 0f));
                }
                // Yaw -π/2 faces -X under YawTo's convention. The player walks only while X is
                // above 4.2, then stands.
                Send(Player.State.Position.X > 4.2f ? new float3(-1, 0, 0) : float3.Zero, yaw: -MathF.PI / 2f);
                if (t > 3.5f)
                {
                    Report($"ramps: height {Player.State.Position.Y:0.00} (expect ~4.50), at {Player.State.Position}, grounded {Player.State.Grounded}");
                    Next();
                }
                break;

            case 10:
                // Walk into the wall at z 15: the capsule must not clip through on the way.
                if (t < dt * 1.5f)
                {
                    sim.Teleport(player, new float3(17f, 0f, 12.3f));
                }
                Send(new float3(0, 0, 1), 0f);
                if (t > 1.2f)
                {
                    // The expected stop is the wall plane minus the collider radius, because the
                    // capsule's surface, not its center, meets the wall.
                    Report($"wall: stopped at z {Player.State.Position.Z:0.00} (expect ~{15f - Player.Definition.ColliderRadius:0.00})");
                    Next();
                }
                break;

            case 11:
                // From ziggurat to the spires: the obelisk there has to be gone.
                Send(float3.Zero, 0f);
                if (t < dt * 1.5f)
                {
                    // Cleared before the request, so the report lists only the phases of this
                    // switch.
                    phases.Clear();
                    sim.Levels.Request(Spires);
                }
                // Waits for both the finished switch and at least 0.3 s into the stage.
                if (sim.Levels.InPlay && sim.Levels.State.LevelId == Spires && t > 0.3f)
                {
                    Report($"to the spires after {t:0.00}s via {string.Join(" > ", phases)}; player at {Player.State.Position} " +
                        $"(expect spawn 0, 0 0 -13); spawned {sim.Characters.Count(c => c.IsSpawned)} of {sim.Characters.Count}");
                    // A ray at the obelisk's ziggurat spot should meet only ground here. GroundY
                    // gives NaN if it meets nothing.
                    Report($"ziggurat obelisk gone: ground where it stood at y {GroundY(6f, -14f):0.00} (expect 0)");
                    Next();
                }
                break;

            case 12:
                // Walk into the central spire: the wall stops him before his radius meets its face.
                if (t < dt * 1.5f)
                {
                    sim.Teleport(player, new float3(0f, 0f, -6f));
                }
                Send(new float3(0, 0, 1), 0f);
                if (t > 1.2f)
                {
                    // Same rule as the z 15 wall: the spire face at z -2.5 minus the collider
                    // radius.
                    Report($"walked into the central spire: stopped at z {Player.State.Position.Z:0.00} (expect ~{-2.5f - Player.Definition.ColliderRadius:0.00})");
                    Next();
                }
                break;

            case 13:
                // Back to the ziggurat: the obelisk and the dummies return.
                Send(float3.Zero, 0f);
                if (t < dt * 1.5f)
                {
                    phases.Clear();
                    sim.Levels.Request(Ziggurat);
                }
                if (sim.Levels.InPlay && sim.Levels.State.LevelId == Ziggurat && t > 0.3f)
                {
                    Report($"back to the ziggurat via {string.Join(" > ", phases)}; player at {Player.State.Position}; " +
                        $"obelisk top at y {GroundY(6f, -14f):0.00} (expect 3); dummies spawned {sim.Characters.Count(c => c.IsSpawned) - 1} (expect 3)");
                    Next();
                }
                break;

            case 14:
                Send(float3.Zero, 0f);
                // Runs once and moves on in the same frame.
                CheckModifiers(Player);
                Next();
                break;

            case 15:
                // The spread: three projectiles per trigger pull.
                if (t < dt * 1.5f)
                {
                    // Added without effects on the first frame; the count is reset here so only
                    // this stage's trigger pull is counted.
                    sim.AddModifier(player, "mod-split-shot", effects: false);
                    shotsFired = 0;
                }
                // Yaw π faces -Z, away from the dummies placed earlier, and fire is held for a
                // single pull.
                Send(float3.Zero, yaw: MathF.PI, t < 0.05f ? InputButtons.Fire : InputButtons.None);
                if (t > 0.5f)
                {
                    Report($"split shot: {Player.Stats.Int(Spheres.Gameplay.Stats.StatId.ProjectileCount)} projectiles per shot, {shotsFired} fired by one trigger pull (expect 3)");
                    sim.ClearModifiers(player);
                    Next();
                }
                break;

            case 16:
                // A choice opens: the server deals the hand, the client picks by holding its index.
                if (t < dt * 1.5f)
                {
                    sim.OfferModifiers(player, OfferKind.Normal);
                    offered = Player.State.Offer;
                }
                // Pick 2 is sent only between 0.1 and 0.15 s, and 0 otherwise. The expected
                // holding is offered[1], so pick 2 stands for the second card.
                Send(float3.Zero, 0f, Gameplay.InputButtons.None, modifierPick: t is > 0.1f and < 0.15f ? 2 : 0);
                if (t > 0.4f)
                {
                    // A null offer is shown as an empty list.
                    Report($"offer [{string.Join(", ", offered ?? System.Array.Empty<string>())}]: picked card 2, now holding " +
                        $"[{string.Join(", ", Player.State.Modifiers)}] (expect [{offered?.ElementAtOrDefault(1)}]), offer cleared {Player.State.Offer == null}");
                    Next();
                }
                break;

            case 17:
                // A hit on the head is a critical, a hit on the body is not.
                if (t < dt * 1.5f)
                {
                    sim.Equip(player, "blaster");
                    sim.ClearModifiers(player);
                    // Falls back to NetId.None if no other character is alive. In that case
                    // nothing is moved, and PitchTo returns 0.
                    headTarget = sim.Characters.FirstOrDefault(c => c.Id != player && c.IsAlive)?.Id ?? NetId.None;
                    if (sim.GetCharacter(headTarget) is { } target)
                    {
                        target.State.Health = 100f;
                        sim.Teleport(headTarget, new float3(-17f, 0f, -8f));
                        sim.Teleport(player, new float3(-17f, 0f, -14f));
                    }
                    hits.Clear();
                }
                // Two 0.05 s fire windows: the first at 0.4 s while aiming 1.62 m up the target,
                // the second at 0.9 s after the aim drops to 1.0 m at 0.7 s.
                bool fireNow = t > 0.4f && t < 0.45f;
                bool fireOnBrim = t > 0.9f && t < 0.95f;
                Send(float3.Zero, 0f, Gameplay.InputButtons.Focus | (fireNow || fireOnBrim ? Gameplay.InputButtons.Fire : 0),
                    pitch: PitchTo(headTarget, t < 0.7f ? 1.62f : 1.0f));
                if (t > 1.4f)
                {
                    // Expected order is the head hit first (30 crit), then the body hit (20).
                    Report($"weak spot: hits [{string.Join(", ", hits)}] (expect [30 crit, 20])");
                    Next();
                }
                break;

            case 18:
                // Switch to the lagoon.
                Send(float3.Zero, 0f);
                if (t < dt * 1.5f)
                {
                    sim.Levels.Request(Lagoon);
                }
                if (sim.Levels.InPlay && sim.Levels.State.LevelId == Lagoon && t > 0.3f)
                {
                    Next();
                }
                break;

            case 19:
                // Drop onto the lagoon's jump pad and track how high it throws him.
                Send(float3.Zero, 0f);
                if (t < dt * 1.5f)
                {
                    padLaunches = 0;
                    sim.Teleport(player, new float3(10.2f, 0.2f, 14f));
                    // Starts above the pad at y 0.2, so the reported rise subtracts 0.2 from the
                    // peak.
                    maxY = Player.State.Position.Y;
                }
                if (t > 1.6f)
                {
                    Report($"jump pad: launched {padLaunches} time(s), rose {maxY - 0.2f:0.0} m (expect about 7.3)");
                    Next();
                }
                break;

            case 20:
                // Off the far edge of the island: elimination with no killer.
                Send(float3.Zero, 0f);
                if (t < dt * 1.5f)
                {
                    // Reset on the first frame so a death from an earlier stage cannot end this
                    // one early.
                    fellAfter = -1f;
                    sim.Teleport(player, new float3(25f, 0f, 0f));
                }
                // Ends as soon as OnEvent records a killerless death, or after 4 s without one.
                if (fellAfter >= 0f || t > 4f)
                {
                    Report(fellAfter >= 0f
                        ? $"fell off the lagoon: eliminated after {fellAfter:0.00}s with no killer (expect under 1.7s: 13 m down, still falling from the pad)"
                        : "fell off the lagoon: NOT eliminated within 4s");
                    Next();
                }
                break;

            case 21:
                // Switch to the tidepools and find the raft.
                Send(float3.Zero, 0f);
                if (t < dt * 1.5f)
                {
                    sim.Levels.Request(Tidepools);
                }
                // Needs the level in play and 1.5 s since the stage began before the raft's height
                // is read.
                if (sim.Levels.InPlay && sim.Levels.State.LevelId == Tidepools && t > 1.5f)
                {
                    Spheres.Gameplay.Levels.LevelDefinition tp = sim.Levels.Level;
                    // The raft is the first floating piece that is 3 m wide with its box center
                    // past x 10. First throws if the level has none.
                    raftIndex = tp.Pieces.First(pc => pc.Floats && pc.Box.Size.X == 3f && pc.Box.Position.X > 10f).Index;
                    LevelPieceState raft = sim.Pieces.Get(raftIndex);
                    Report($"tidepools: {sim.Pieces.States.Count} pieces ({tp.Pieces.Count(pc => pc.Breakable)} breakable, " +
                        $"{tp.Pieces.Count(pc => pc.Floats)} floating); a raft (density 0.4, 0.5 m thick) rides at y {raft.Position.Y:0.00} " +
                        $"(expect about 0.05, give or take the 0.18 m waves)");
                    Next();
                }
                break;

            case 22:
                // Drop into the water: roughly 60% under, and swimming.
                Send(float3.Zero, 0f);
                if (t < dt * 1.5f)
                {
                    // Dropped 0.3 m above the surface and given 3 s to settle before submersion
                    // and swimming are read.
                    sim.Teleport(player, new float3(3.5f, 0.3f, 16f));
                }
                if (t > 3.0f)
                {
                    Report($"in the lagoon: {Player.State.Submerged:P0} under water, feet at {Player.State.Position.Y:0.00}, swimming {Player.Collider.IsSwimming} " +
                        $"(expect about 60%, about -1.1, True); eyes {Player.Eye.Y:0.00} above the 0 m surface");
                    Next();
                }
                break;

            case 23:
                // A swim kick: his feet should rise above y=0.8.
                Send(float3.Zero, 0f, t < 0.05f ? InputButtons.Jump : InputButtons.None);
                if (t < dt * 1.5f)
                {
                    maxY = Player.State.Position.Y;
                }
                if (t > 1.5f)
                {
                    Report($"swim kick: feet rose to {maxY:0.00} (expect above 0.8, so a 0.8 m edge can be climbed onto)");
                    Next();
                }
                break;

            case 24:
                // Swim to the ledge, then jump up onto it.
                bool atLedge = Player.State.Position.Y > 0.6f;
                Send(atLedge ? float3.Zero : new float3(-1, 0, 0), 0f, t is > 1.6f and < 1.65f ? InputButtons.Jump : InputButtons.None);
                if (t < dt * 1.5f)
                {
                    // Teleported after this frame's input is sent, so the first frame's movement
                    // choice uses the position from the previous stage.
                    sim.Teleport(player, new float3(13.4f, -1.0f, 6.25f));
                }
                if (t > 3.2f)
                {
                    Report($"climbed out: feet at {Player.State.Position} grounded {Player.State.Grounded}, submerged {Player.State.Submerged:P0} " +
                        $"(expect on the ledge, its edge at x 12.5: x under 12.85, y about 0.8 (a rounded foot on the edge), grounded, 0%)");
                    Next();
                }
                break;

            case 25:
                // Stand on the raft: he should be grounded and it should stay afloat.
                Send(float3.Zero, 0f);
                // Read every frame because the raft moves on the water. The first-frame value also
                // becomes raftBefore.
                LevelPieceState raftNow = sim.Pieces.Get(raftIndex);
                if (t < dt * 1.5f)
                {
                    raftBefore = raftNow.Position.Y;
                    // Placed 0.45 m above the raft's center, which is 0.2 m above its top with the
                    // 0.25 m half thickness used below.
                    sim.Teleport(player, raftNow.Position + new float3(0f, 0.45f, 0f));
                }
                if (t > 2.5f)
                {
                    float topOfRaft = raftNow.Position.Y + 0.25f;
                    // 2·acos(|w|) is the rotation angle of a unit quaternion, converted to
                    // degrees. The clamp keeps acos defined when rounding pushes |w| past 1, and w
                    // = 1 gives 0°.
                    Report($"on the raft: grounded {Player.State.Grounded}, feet {Player.State.Position.Y - topOfRaft:+0.00;-0.00} from its top, submerged {Player.State.Submerged:P0}; " +
                        $"raft at y {raftNow.Position.Y:0.00} (was {raftBefore:0.00}), tilted {2f * MathF.Acos(Math.Clamp(MathF.Abs(raftNow.Rotation.W), 0f, 1f)) * 180f / MathF.PI:0}° " +
                        $"(expect True, about 0, 0%, still afloat)");
                    Next();
                }
                break;

            case 26:
                // Shoot down into the bridge under his feet until it breaks and drops him in the water.
                LevelPiece bridge = sim.Levels.Level.Pieces.First(pc => pc.Breakable && pc.Box.Size.X == 14f && pc.Box.Position.Z > 0f);
                // Fires in the first 0.05 s of each 0.3 s period after 0.3 s (0.3, 0.6, 0.9, ...
                // s) and stops once the bridge's index appears in broken.
                bool nextShot = t > 0.3f && t % 0.3f < 0.05f && !broken.Contains(bridge.Index);
                // A negative pitch aims down under PitchTo's convention, which returns atan2 of
                // height over horizontal distance. This value points steeply at the bridge below.
                Send(float3.Zero, yaw: 0f, nextShot ? InputButtons.Fire : InputButtons.None, pitch: -1.3962635f);
                if (t < dt * 1.5f)
                {
                    sim.Teleport(player, new float3(0f, 5.05f, 9f));
                    shotsFired = 0;
                    playerSplashes = 0;
                }
                if (t > 4.5f)
                {
                    LevelPieceState ledge = sim.Pieces.Get(bridge.Index);
                    // GroundY returns NaN on a miss, and NaN > 4 is false, so a missing collider
                    // reads as "gone".
                    Report($"bridge: broken {ledge.Broken} after {shotsFired} shots, collider {(GroundY(0f, 9f) > 4f ? "still there" : "gone")}; " +
                        $"player splashed {playerSplashes} time(s), now {Player.State.Submerged:P0} under, feet at {Player.State.Position} grounded {Player.State.Grounded} " +
                        $"(expect True, 3, gone, 1, swimming)");
                    Next();
                }
                break;

            case 27:
                // One detonation over the glass breaks all four panes.
                Send(float3.Zero, 0f);
                // Explodes with no owner, 3 m radius and 40 damage above the glass, and counts
                // broken panes in the same frame, right after the call.
                var dome = sim.Levels.Level.Pieces.Where(pc => pc.Material == PieceMaterial.Glass).Select(pc => pc.Index).ToList();
                sim.Explode(NetId.None, new float3(0f, 7.7f, 0f), 3f, 40f);
                Report($"explosion on the glass: {dome.Count(i => sim.Pieces.Get(i).Broken)} of {dome.Count} panes broken (expect 4 of 4)");
                Next();
                break;

            case 28:
                // Back to the pools: every piece whole again, the raft back home.
                Send(float3.Zero, 0f);
                if (t < dt * 1.5f)
                {
                    phases.Clear();
                    sim.Levels.Request(Tidepools);
                }
                // Also waits for at least three phase entries, so the check runs only after
                // re-entering, not while the level is still the one already in play.
                if (sim.Levels.InPlay && sim.Levels.State.LevelId == Tidepools && phases.Count >= 3 && t > 0.3f)
                {
                    LevelPieceState ps = sim.Pieces.Get(raftIndex);
                    // The raft's distance from home is measured on X and Z only, ignoring its
                    // bobbing height.
                    float3 home = sim.Levels.Level.Pieces[raftIndex].Box.Position;
                    // Healths are "full" when every piece's state matches its definition's Health.
                    Report($"re-entered via {string.Join(" > ", phases)}: {sim.Pieces.States.Count(s => s.Broken)} pieces broken (expect 0), " +
                        $"healths full {sim.Pieces.States.All(s => s.Health == sim.Levels.Level.Pieces[s.Index].Health)}, " +
                        $"raft {new float2(ps.Position.X - home.X, ps.Position.Z - home.Z).Length():0.00} m from home (expect True, near 0)");
                    Next();
                }
                break;

            case 29:
                Send(float3.Zero, 0f);
                Report(GameSounds.AudioReport());
                Report(GameEffects.EffectsReport());
                // Logs every collected result, one per indented line, then sets
                // BVR.Window.ShouldClose to end the run.
                Log.Info("selftest: done\n  " + string.Join("\n  ", results));
                BVR.Window.ShouldClose = true;
                // Moves to stage 30, which no case handles, so later frames send no input and
                // report nothing.
                Next();
                break;
        }
    }

    /// <summary>
    /// -1 until stage 21 finds the raft; stages 25 and 28 depend on it being set.
    /// </summary>
    private int raftIndex = -1;
    private NetId headTarget;
    private int playerSplashes;
    /// <summary>
    /// Raft height when the player was placed on it, to show whether the added weight sank it.
    /// </summary>
    private float raftBefore;
    private readonly List<int> broken = new();

    /// <summary>
    /// Returns 0 if either character is missing. Otherwise it returns atan2(x, z) of the offset, so
    /// +Z is yaw 0 and +X is π/2: a target 3 m along +X and 0 along Z gives atan2(3, 0) = π/2.
    /// </summary>
    private float YawTo(NetId target)
    {
        Character c = Player;
        Character d = sim.GetCharacter(target);
        if (c == null || d == null)
        {
            return 0f;
        }
        float3 to = d.State.Position - c.State.Position;
        return MathF.Atan2(to.X, to.Z);
    }

    /// <summary>Pitch from the player's eye toward a point at the given height on a target.</summary>
    private float PitchTo(NetId target, float height)
    {
        Character c = Player;
        Character d = sim.GetCharacter(target);
        if (c == null || d == null)
        {
            return 0f;
        }
        // Measured from the player's eye, not the feet. A point 1 m above eye level and 6 m away
        // horizontally gives atan2(1, 6) ≈ 0.165 rad, upward positive.
        float3 to = d.State.Position + new float3(0f, height, 0f) - c.Eye;
        return MathF.Atan2(to.Y, new float2(to.X, to.Z).Length());
    }

    /// <summary>Where a downward ray meets the world, NaN if it misses everything.</summary>
    private float GroundY(float x, float z) => world.Raycast(new float3(x, 6f, z), new float3(x, -2f, z), out PhysicsHit hit) ? hit.Point.Y : float.NaN;

    /// <summary>
    /// Every stage ends through here, which also restarts the stage clock that the first-frame
    /// checks rely on.
    /// </summary>
    private void Next()
    {
        stage += 1;
        t = 0f;
    }
}
