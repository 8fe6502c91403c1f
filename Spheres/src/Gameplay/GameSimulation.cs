using System.Linq;
using Ellatix.Numerics;
using Valdetor;
using ValdetorEnv;
using Spheres.Gameplay;
using Spheres.Gameplay.Levels;
using Spheres.Gameplay.Match;
using Spheres.Gameplay.Modifiers;
using Spheres.Gameplay.Stats;
using Spheres.Network;
using Spheres.Physics;

namespace Spheres.Gameplay;

/// <summary>
/// The game's rules. Owns every character and every projectile, and advances
/// them one fixed step at a time.
///
/// Deliberately decoupled from input and presentation so exactly the same step can later run on a dedicated
/// server, with clients simulating ahead and reconciling against server snapshots. Nothing in here spawns entities
/// or touches rendering; it talks to the world through <see cref="PhysicsWorld"/> and reports what happened
/// through <see cref="EventRaised"/>.
/// </summary>
public class GameSimulation : SubNode<ScnEnv> {

    public static GameSimulation? Instance { get; private set; }

    /// <summary>
    /// One simulation tick is 1/60 seconds (60 tick/s).
    /// </summary>
    public const float TickDuration = 1f / 60f;

    /// <summary>
    /// Catch-up limit: if a frame stalls longer than this many ticks the simulation is clamped back to real time.
    /// Four ticks is about 67 ms.
    /// </summary>
    public int maxTicksPerFrame = 4;


    /// <summary>
    /// Every networked object, and who owns which <see cref="NetId"/>. Written on every peer; read on the server
    /// in <see cref="TakeSnapshot"/> and on a client in <see cref="ApplyUpdate"/>.
    /// </summary>
    public readonly NetworkRegistry Registry = new();

    // MOVEMENT

    public float swimSpeed = 0.6f;
    public float wadeSpeed = 0.8f;
    public float swimStroke = 3.5f;

    public float projectileWaterDrag = 2.5f;
    public float projectileWaterGravity = 0.3f;

    // PROJECTILES

    /// <summary>
    /// Cap on in-flight projectiles. Weapon abilities can spawn more over their lifetime;
    /// past this they simply aren't created.
    /// </summary>
    public int maxProjectiles = 500;

    public float homingRange = 25f;

    /// <summary>
    /// How much of a character's own blast's knockback throws him; 1 would be the full knockback.
    /// </summary>
    public float selfKnockback = 0.5f;

    /// <summary>
    /// The share of his own blast's damage a character takes.
    /// </summary>
    public float selfBlastDamage = 0.5f;

    /// <summary>
    /// A shot only hits its shooter once it has travelled this far. The shot spawns close to its owner's body,
    /// so until then that body is ignored.
    /// </summary>
    public float selfHitSafeDistance = 1.5f;

    readonly List<Character> characters = [];
    readonly Dictionary<NetId, Character> charactersById = [];

    /// <summary>
    /// The input currently held, per character, and the buttons and picks gathered since the last tick, so a
    /// press that comes and goes between two ticks is not lost.
    /// </summary>
    readonly Dictionary<NetId, InputCommand> latestInput = [];
    readonly Dictionary<NetId, InputButtons> latchedButtons = [];
    readonly Dictionary<NetId, int> latchedPicks = [];

    readonly HashSet<NetId> projectilesDone = [];

    /// <summary>
    /// The projectiles being stepped this tick. A copy, because a projectile hitting something can add new
    /// projectiles while the loop runs; those are first stepped on the next tick.
    /// </summary>
    readonly List<ProjectileState> projectilesStepping = [];

    /// <summary>
    /// The shooter and volley of the hit being resolved right now, so damage it deals can count toward his streak.
    /// </summary>
    NetId landingShooter;
    uint landingVolley;

    int projectileCount;

    /// <summary>
    /// The simulation tick, counted from 0. Advances once per fixed step and is the authoritative clock for
    /// anything that needs to agree across machines.
    /// </summary>
    public uint Tick { get; private set; }

    /// <summary>
    /// The level progression: which map is loaded, whether it is in play, and when the next one starts.
    /// </summary>
    public LevelStateMachine Levels { get; private set; }

    public LevelColliders LevelColliders { get; private set; }

    public LevelPieces Pieces { get; private set; }

    /// <summary>
    /// Raised for every gameplay event, in the order it happened.
    /// </summary>
    public event Action<GameEvent>? EventRaised;

    /// <summary>
    /// Simulated seconds since the tick counter started. Derived from <see cref="Tick"/> rather than summed
    /// from frame deltas, so it cannot drift between client and server.
    /// </summary>
    public float Time => Tick * TickDuration;

    public IReadOnlyList<Character> Characters => characters;

    public MatchDirector Match { get; private set; }

    /// <summary>
    /// Gameplay randomness. Seeded at <see cref="Init"/> and again by <see cref="Reseed"/>. <para/> This is deliberately a single stream: both sides replay the
    /// same ticks in the same order.
    /// </summary>
    public Random Random { get; private set; }

    /// <summary>
    /// The seed this simulation was last restarted with, recorded so that a bug report can include it and the same
    /// level layout can be rebuilt later.
    /// </summary>
    public int Seed { get; private set; }

    /// <summary>
    /// How far through the next tick the simulation currently is, in [0,1), for rendering positions that fall
    /// between two simulated steps.
    /// </summary>
    public float TickFraction => Math.Clamp(accumulator / TickDuration, 0f, 1f);

    /// <summary>
    /// Leftover frame time not yet spent on a tick. Less than one <see cref="TickDuration"/>, because
    /// <see cref="Update"/> drains it as far as it can and loses the rest; that is what keeps a slow frame from
    /// turning into an ever-growing backlog.
    /// </summary>
    float accumulator;

    PhysicsWorld? Physics => PhysicsWorld.Instance;

    public override void Init() {
        base.Init();
        Instance = this;
        Reseed(Environment.TickCount);
    }

    public override void Build() {
        base.Build();
        LevelColliders = new(Physics);
        Pieces = new(this, LevelColliders);
        Levels = new(this, LevelColliders);
        Match = new(this);

        ScnModLoader.RunOnceAfterLoaded += LevelColliders.LoadAll;
    }

    /// <summary>
    /// Starts the gameplay random stream again. Call before a new level layout is rolled so the same seed
    /// always produces the same game.
    /// </summary>
    /// <remarks>
    /// This is the only way to re-seed: nothing else gets hold of the stream, so it cannot be replaced
    /// half-way through a match and diverge from a recording of it.
    /// </remarks>
    public void Reseed(int seed) {
        Seed = seed;
        Random = new Random(seed);
    }

    #region Characters

    public Character CreateCharacter(string definitionId, string name) {
        var definition = CharacterDefinition.Get(definitionId);

        var state = Registry.Register(new CharacterState {
            DefinitionId = definition.Id,
            Name = name,
            WeaponId = definition.StartingWeaponId,
        });

        var character = new Character(state);
        characters.Add(character);
        charactersById[state.Id] = character;
        return character;
    }

    public void RemoveCharacter(NetId id) {
        if (!charactersById.TryGetValue(id, out var character)) {
            return;
        }

        Despawn(id);
        characters.Remove(character);
        charactersById.Remove(id);
        latestInput.Remove(id);
        latchedButtons.Remove(id);
        latchedPicks.Remove(id);
        Registry.Remove(id);
    }

    public Character? GetCharacter(NetId id) => charactersById.GetValueOrDefault(id);

    /// <summary>
    /// Puts a character on the current map at his own spawn point.
    /// Does nothing between maps or while the map is still loading.
    /// </summary>
    public void Spawn(NetId id) {
        // Spawn points are chosen by the character's index in the list, so the list order decides
        // who gets which point.
        if (GetCharacter(id) is not { } character || !Levels.CanSpawn || Levels.Level is not { } level) {
            return;
        }

        var position = level.GetSpawn(characters.IndexOf(character));
        Spawn(id, position.Position, position.Yaw);
    }

    /// <summary>
    /// Puts every character on the current map, each at his own point.
    /// </summary>
    internal void SpawnAll() {
        foreach (var character in characters.ToArray()) {
            Spawn(character.Id);
        }
    }

    /// <summary>
    /// Takes everyone off the map at once.
    /// </summary>
    internal void DespawnAll() {
        foreach (var character in characters.ToArray()) {
            Despawn(character.Id);
        }
    }

    /// <summary>
    /// Clears the in-flight projectiles, each reported as expired.
    /// </summary>
    internal void RemoveAllProjectiles() {
        foreach (var projectile in Registry.OfType<ProjectileState>().ToArray()) {
            Registry.Remove(projectile.Id);
            Raise(new ProjectileExpired(Tick, projectile.Id));
        }

        projectileCount = 0;
    }

    public void Spawn(NetId id, float3 feetPosition, float yaw) {
        if (GetCharacter(id) is not { } character) {
            return;
        }

        if (character.IsSpawned) {
            Despawn(id);
        }

        var state = character.State;
        state.Spawned = true;
        state.Position = feetPosition;
        state.Velocity = float3.Zero;
        state.Yaw = yaw;
        state.Pitch = 0f;
        state.Focus = 0f;
        state.Bloom = 0f;

        character.PreviousPosition = feetPosition;
        state.Health = character.Stats[StatId.MaxHealth];
        state.AirJumpsUsed = 0;
        state.WeaponCooldown = 0f;
        state.Streak = 0;
        state.StreakTime = 0f;
        // Starts BlockAge well past any recent block, so nothing treats a fresh spawn as having
        // just blocked.
        state.BlockAge = 10f;
        state.BlockTime = 0f;
        state.BlockCooldown = 0f;

        character.Collider = Physics!.AddCharacter(feetPosition, character.Definition.ColliderRadius,
            character.Definition.ColliderHeight, id);

        Raise(new CharacterSpawned(Tick, id, feetPosition));
    }

    public void Despawn(NetId id) {
        if (GetCharacter(id) is not { IsSpawned: true } character) {
            return;
        }

        character.State.Spawned = false;
        character.State.Velocity = float3.Zero;

        Physics!.RemoveCharacter(character.Collider!);
        character.Collider = null;

        Raise(new CharacterDespawned(Tick, id));
    }

    /// <summary>
    /// Moves a character to the given feet position without simulating the trip.
    /// </summary>
    public void Teleport(NetId id, float3 feetPosition) {
        if (GetCharacter(id) is not { Collider: { } collider } character) {
            return;
        }

        collider.Position = feetPosition;
        character.State.Position = feetPosition;
        character.PreviousPosition = feetPosition;
    }

    public void Equip(NetId id, string weaponId) {
        if (GetCharacter(id) is not { } character) {
            return;
        }

        character.State.WeaponId = WeaponDefinition.Get(weaponId).Id;
        Raise(new WeaponEquipped(Tick, id, weaponId));
    }

    #endregion

    #region Input and the fixed-step loop

    public void SubmitInput(NetId id, InputCommand cmd) {
        latestInput[id] = cmd;
        latchedButtons[id] = latchedButtons.GetValueOrDefault(id) | cmd.Buttons;
        if (cmd.ModifierPick > 0) {
            latchedPicks[id] = cmd.ModifierPick;
        }
    }

    /// <summary>
    /// Everything the server sends so a client can reproduce it.
    /// </summary>
    public GameSnapshot TakeSnapshot() {
        return Registry.Snapshot(Tick);
    }

    public override void Update(float dt) {
        base.Update(dt);

        if (Physics is null) {
            return;
        }

        if (IsReplica) {
            // A replica never steps, so its leftover time is held below one tick: TickFraction
            // then runs from 0 toward 1 between two server updates and stays at 1 once an update
            // is late.
            accumulator = MathF.Min(accumulator + dt, TickDuration);
            return;
        }

        // THE CATCH-UP LOOP
        //
        // Render frames and simulation ticks are independent: the engine may draw at 80 fps or 20 fps, and
        // the tick count must not depend on it. So measured frame time is carried over in `accumulator`
        // and spent in whole TickDuration steps, with any remainder left to carry on.
        // Fraction `accumulator / TickDuration` places a frame between the state before and
        // after the last tick so nothing visibly stutters at frame rates below the tick rate.
        accumulator += dt;

        var ticks = 0;
        // At 60 ticks a second and a cap of 4, a 100 ms frame runs four ticks (about 67 ms) and
        // the remaining 33 ms is dropped below, not carried over.
        while (accumulator >= TickDuration && ticks < maxTicksPerFrame) {
            RunTick(TickDuration);
            accumulator -= TickDuration;
            ticks++;
        }

        // The loop can also stop at exactly the cap with less than one tick left over, and that
        // remainder is dropped as well; the loss is at most one tick.
        if (ticks == maxTicksPerFrame) {
            // A slow frame or a paused game. Better to skip ahead than to spend the next
            // many frames simulating the past one tick at a time while the screen is behind.
            accumulator = 0f;
        }
    }

    /// <summary>
    /// One fixed step of the whole game. The only place simulation state changes.
    /// </summary>
    void RunTick(float dt) {
        Tick++;

        Levels.Tick();
        Match.Tick();

        // Where everyone stood before this tick, for interpolation and splashes.
        foreach (var character in characters) {
            character.PreviousPosition = character.State.Position;
        }

        // Each character consumes his latest input; one removed mid-tick is skipped.
        foreach (var character in characters.ToArray()) {
            // Skips characters removed by an earlier character's input this tick.
            if (charactersById.ContainsKey(character.Id)) {
                ApplyInput(character, dt);
            }
        }

        var level = Levels.CanSpawn ? Levels.Level : null;
        UpdateSwimmers(level);

        // LEVEL PIECES AND PHYSICS
        if (level is not null) {
            Pieces.BeforePhysics(level, Time, dt);
        }

        Physics!.Step(dt);

        if (level is not null) {
            Pieces.AfterPhysics(level);
        }

        // Reads physics results back into the gameplay state
        foreach (var character in characters) {
            if (character.Collider is not {} collider) {
                continue;
            }

            character.State.Position = collider.Position;
            character.State.Velocity = collider.Velocity;
            character.State.Grounded = collider.IsGrounded;

            // Only a grounded character that is not moving upward has his air jumps reset, so the
            // tick of a jump does not refill them.
            if (character.State.Grounded && character.State.Velocity.Y <= 0.1f) {
                character.State.AirJumpsUsed = 0;
            }

            var regen = character.Stats[StatId.HealthRegen];
            if (regen > 0f && character.IsAlive) {
                character.State.Health = MathF.Min(character.Stats[StatId.MaxHealth],
                    character.State.Health + regen * dt);
            }
        }

        // Position of characters are now updated
        StepLevelFeatures();

        StepProjectiles(dt);
    }

    /// <summary>
    /// What the current map can do to you while you are on it: kill you below its kill height, or launch you from its jump pads.
    /// </summary>
    void StepLevelFeatures() {
        if (!Levels.InPlay) {
            return;
        }

        if (Levels.Level is not { } level) {
            return;
        }

        foreach (var character in characters.ToArray()) {
            if (!character.IsAlive || character.Collider is not {} collider) {
                continue;
            }

            var position = character.State.Position;

            // FALLING OUT

            if (position.Y < level.KillHeight) {
                Eliminate(character.Id);
                continue;
            }

            // JUMP PADS

            // Only lift whoever is not already rising fast: anyone moving up was already given the launch.
            // Otherwise this would fire every single tick.
            foreach (var pad in level.JumpPads) {
                // A pad does not launch someone already rising at half its launch speed or more,
                // which stops it firing every tick.
                if (character.State.Velocity.Y < pad.Launch * 0.5f && pad.IsOn(position, collider.Radius)) {
                    collider.AirJump(pad.Launch);
                    Raise(new JumpPadLaunched(Tick, character.Id, pad.Position));
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Which water each character is in and how deep, and whether he should swim.
    /// </summary>
    /// <remarks>Runs after input is applied and before the physics step.</remarks>
    void UpdateSwimmers(LevelDefinition? level) {
        foreach (var character in characters) {
            if (character.Collider is not { } collider) {
                continue;
            }

            var position = character.State.Position;
            var (water, depth) = level?.WaterAt(position, Time) ?? (null, 0f);

            var fraction = Math.Clamp(depth / collider.Height, 0f, 1f);

            // SPLASHES

            // A living character falling into the water from above makes a splash at the surface.
            if (fraction > 0f && character.State.Submerged <= 0f && character.IsAlive && character.State.Velocity.Y < -2f) {
                Raise(new Splashed(Tick,
                    new float3(position.X, water!.SurfaceAt(position.X, position.Z, Time), position.Z),
                    -character.State.Velocity.Y, character.Id, NetId.None));
            }

            character.State.Submerged = fraction;
            collider.Submersion = fraction;

            if (collider.IsSwimming) {
                character.State.AirJumpsUsed = 0;
            }
        }
    }

    /// <summary>
    /// Kills the character.
    /// </summary>
    /// <remarks>Kills the character without naming an attacker - a fall out of the level, for instance.</remarks>
    public void Eliminate(NetId id) {
        if (GetCharacter(id) is not { IsAlive: true } character) {
            return;
        }

        character.State.Health = 0f;
        Raise(new CharacterDied(Tick, id, NetId.None));
    }

    #endregion

    #region Characters

    void ApplyInput(Character c, float dt) {
        var s = c.State;

        s.WeaponCooldown = MathF.Max(0f, s.WeaponCooldown - dt);

        // A streak runs out once no hit has landed within the longest streak window.
        if (s.Streak > 0) {
            // With no HotStreakEffect the window is 0, so any streak is cleared on the next tick.
            if ((s.StreakTime += dt) > StreakWindowOf(c)) {
                s.Streak = 0;
            }
        }

        s.BlockTime = MathF.Max(0f, s.BlockTime - dt);
        s.BlockCooldown = MathF.Max(0f, s.BlockCooldown - dt);

        s.BlockAge += dt;

        // Pick modifiers from the last offer
        if (latchedPicks.Remove(c.Id, out var requestPick)) {
            // Picks arrive numbered from 1, with 0 meaning no pick; PickModifier expects an index
            // numbered from 0.
            PickModifier(c, requestPick - 1);
        }

        var cmd = latestInput.GetValueOrDefault(c.Id);
        // Buttons latched between ticks are ORed into the held state, so a press and release
        // between two ticks still counts as newly pressed once.
        var buttons = cmd.Buttons | latchedButtons.GetValueOrDefault(c.Id);

        // While the level is not in play nobody moves or acts; the buttons are still recorded so a held
        // button does not count as newly pressed once play starts.
        if (!Levels.InPlay) {
            // Latches are cleared on both paths so that a press made while play is stopped does
            // not fire when play resumes.
            latchedButtons[c.Id] = 0;

            s.LastButtons = buttons;
            if (c.Collider is not null) {
                c.Collider.MoveVelocity = float3.Zero;
            }

            return;
        }

        latchedButtons[c.Id] = 0;

        // Edge-triggered actions. Holding jump/block must not repeat them; fire is automatic while held.
        var newlyPressed = buttons & ~s.LastButtons;
        s.LastButtons = buttons;

        // Dead characters stop moving
        if (!c.IsAlive) {
            if (c.Collider is not null) {
                c.Collider.MoveVelocity = float3.Zero;
            }

            s.Focus = 0f;
            return;
        }

        var aim = c.Weapon.Aim;
        var focusing = buttons.HasFlag(InputButtons.Focus);
        var focusTarget = focusing ? 1f : 0f;
        // FocusTime is the time needed to go from 0 to full focus; its lower limit of 0.01 s keeps
        // the division finite.
        var focusRate = dt / MathF.Max(0.01f, aim.FocusTime);
        s.Focus = s.Focus < focusTarget
            ? MathF.Min(focusTarget, s.Focus + focusRate)
            : MathF.Max(focusTarget, s.Focus - focusRate);

        s.Bloom = MathF.Max(0f, s.Bloom - aim.BloomRecovery * dt);

        var wish = new float3(cmd.Move.X, 0f, cmd.Move.Y);
        var wishLength = wish.Length();
        if (wishLength > 1f) {
            wish /= wishLength;
        }

        var stats = c.Stats;
        var bodyInWater = s.Submerged > 0.3f && !s.Grounded;

        // SWIMMING
        //
        // Slower while swimming, a little slower while wading, and scaled by how far the aim is focused.
        c.Collider!.MoveVelocity = wish *
            (stats[StatId.MoveSpeed] *
                (c.Collider.IsSwimming ? swimSpeed :
                    s.Submerged > 0.3f ? wadeSpeed : 1f) *
                (1f + (aim.FocusMoveSpeed - 1f) * s.Focus));

        s.Yaw = cmd.AimYaw;
        // Limits pitch to plus or minus about 85 degrees, so the aim never points straight up or
        // straight down.
        s.Pitch = Math.Clamp(cmd.AimPitch, -Character.MaxPitch, Character.MaxPitch);

        if (newlyPressed.HasFlag(InputButtons.Jump)) {
            // In water a jump is a kick: a full jump near the surface, a swim stroke when deeper down.
            // It uses none of the air jumps he has left.
            if (bodyInWater) {
                // Shallower than 0.8 of the body's height, the kick is a full jump; deeper than
                // that it is a swim stroke.
                c.Collider.SwimKick(s.Submerged < 0.8f ? stats[StatId.JumpSpeed] : swimStroke);
            } else if (s.Grounded) {
                c.Collider.Jump(stats[StatId.JumpSpeed]);
            } else if (s.AirJumpsUsed < stats.Int(StatId.AirJumps)) {
                s.AirJumpsUsed++;
                c.Collider.AirJump(stats[StatId.JumpSpeed]);
            }
        }

        if (newlyPressed.HasFlag(InputButtons.Block) && s.BlockCooldown <= 0f) {
            Block(c);
        }

        if (buttons.HasFlag(InputButtons.Fire) && s.WeaponCooldown <= 0f) {
            Fire(c);
        }
    }

    /// <summary>
    /// Raises a short arc in front of the character: enemies in it are hit and pushed away, and projectiles
    /// in it are turned back along his aim.
    /// </summary>
    void Block(Character c) {
        var stats = c.Stats;
        var s = c.State;

        s.BlockTime = stats[StatId.BlockDuration];
        s.BlockCooldown = stats[StatId.BlockCooldown];
        s.BlockAge = 0f;

        // Behaviours react to the block itself, not only to what it then hits
        RunHooks(c, (b, ctx) => b.OnBlock(ctx));

        var eye = c.Eye;
        var aim = c.AimDirection;
        var range = stats[StatId.BlockRange];
        // A dot product is compared against the cosine of half the full arc angle, converted here
        // from degrees.
        var cosArc = MathF.Cos(stats[StatId.BlockArc] * 0.5f * MathF.PI / 180f);
        var hitDamage = stats[StatId.BlockDamage];
        var hitForce = stats[StatId.BlockKnockback];

        var blocked = 0;

        foreach (var other in characters.ToArray()) {
            if (other == c || !other.IsAlive) {
                continue;
            }

            var radius = other.Definition.ColliderRadius;
            var segmentTop = other.State.Position + new float3(0f, radius, 0f);
            var segmentBottom = other.State.Position +
                                new float3(0f, MathF.Max(radius, other.Definition.ColliderHeight - radius), 0f);
            var nearest = ClosestOnSegment(eye, segmentTop, segmentBottom);

            var offset = nearest - eye;
            var distance = offset.Length();
            if (distance > range + radius) {
                continue;
            }

            // Inside the body radius the direction is unreliable, so anything that close counts as
            // in the arc.
            if (distance > radius) {
                var normal = offset / distance;
                if (float3.Dot(normal, aim) < cosArc) {
                    continue;
                }
            }

            blocked++;

            Damage(other.Id, hitDamage, c.Id);
            PushAway(other.Id, s.Position, hitForce);
            RunHooks(c, (b, ctx) => b.OnBlockHit(ctx, other.Id, nearest));
        }

        // Every enemy projectile in the arc is turned back along the aim and becomes the blocker's.
        foreach (var projectile in Registry.OfType<ProjectileState>().ToArray()) {
            if (projectile.Shooter == c.Id) {
                continue;
            }

            var offset = projectile.Position - eye;
            var distance = offset.Length();
            if (distance > range + projectile.Radius) {
                continue;
            }

            // A projectile within 0.3 of the eye is turned back whatever direction it comes from.
            if (distance > 0.3f) {
                var dir = offset / distance;
                if (float3.Dot(dir, aim) < cosArc) {
                    continue;
                }
            }

            projectile.Shooter = c.Id;
            // A turned-back shot flies at least 25 m/s, or one and a half times its speed if that
            // is faster.
            projectile.Velocity = aim * MathF.Max(25f, projectile.Velocity.Length() * 1.5f);
            if (projectile.Bomb) {
                projectile.Stuck = false;
                projectile.GravityScale = 1f;
            }
        }

        Pieces.Strike(c.Id, eye, aim, range, cosArc, hitDamage, hitForce);
        Raise(new BlockStarted(Tick, c.Id, blocked));
    }

    /// <summary>
    /// Fires the character's weapon one time: a single shot, a volley, or a shot with spread.
    /// </summary>
    /// <remarks>Everything specific to the weapon is read from that weapon's definition rather than assumed.</remarks>
    void Fire(Character c) {
        var stats = c.Stats;
        c.State.WeaponCooldown = 1f / MathF.Max(0.01f, stats[StatId.FireRate]);

        Launch(c, Math.Max(1, stats.Int(StatId.ProjectileCount)), stats[StatId.Spread], c.AimCone, 1f);
        var aim = c.Weapon.Aim;
        c.State.Bloom = MathF.Min(aim.BloomMax, c.State.Bloom + aim.BloomPerShot);
    }

    /// <summary>
    /// Fires a volley on behalf of something other than the weapon itself, such as an ability.
    /// </summary>
    /// <param name="count"> How many bullets</param>
    /// <param name="spreadDegrees"><see cref="StatId.Spread"/></param>
    /// <param name="damageScale">
    /// Multiplies the weapon's own <see cref="StatId.Damage"/> for every shot of the volley.
    /// </param>
    public void Volley(Character c, int count, float spreadDegrees, float damageScale) {
        if (c is not {IsAlive: true } || count <= 0) {
            return;
        }

        Launch(c, count, spreadDegrees, 0f, damageScale);
    }

    /// <summary>
    /// Launches a number of projectiles fanned out over a spread. The shared half of Fire() and Volley(), the difference between them
    /// is only how the number and the width were decided - not what a bullet is given.
    /// </summary>
    /// <param name="count">How many to actually fire.</param>
    /// <param name="spreadDegrees">At 359 or more the shots are spaced evenly around a full circle.</param>
    /// <param name="coneDegrees">The aim's own random error, on top of the spread.</param>
    /// <param name="damageScale"><see cref="Volley"/> for why.</param>
    void Launch(Character c, int count, float spreadDegrees, float coneDegrees, float damageScale) {
        var stats = c.Stats;
        var spread = spreadDegrees * MathF.PI / 180f;

        // A full circle spreads the shots evenly around it instead of from edge to edge
        var exact = spreadDegrees >= 359f;
        var cone = coneDegrees * MathF.PI / 180f;

        // Homing strength shared by every shot
        var homing = HomingOf(c);

        // HOTSTREAK: every bullet in a volley gets the same kick.
        var power = StreakPowerOf(c);

        // Every shot of this volley shares one volley number
        var volley = ++c.State.ShotsFired;

        for (var i = 0; i < count; i++) {
            // This check is against twice maxProjectiles, while AddProjectile stops at
            // maxProjectiles, so a weapon's own fire keeps working after split, scatter and bomb
            // projectiles have reached their cap.
            if (projectileCount >= maxProjectiles * 2) {
                break;
            }

            // Worked example: 3 shots over 30 degrees give -15, 0 and +15; 4 shots at 360 or more
            // give 0, 90, 180 and 270, so the first and last shot do not land on the same bearing.
            var yaw = count == 1 ? 0f : exact ? MathF.Tau * i / count : -spread / 2 + spread * i / (count - 1);

            var aimError = float2.Zero;
            if (cone > 0f) {
                // The square root spreads points evenly over the area of the cone's disc instead
                // of crowding them at its centre.
                var offset = cone * MathF.Sqrt((float)Random.NextDouble());
                var bearing = (float)Random.NextDouble() * MathF.Tau;
                aimError = new float2(offset * MathF.Cos(bearing), offset * MathF.Sin(bearing));
            }

            var (muzzle, direction) = c.MuzzleLaunch(yaw, aimError);

            var projectile = Registry.Register(new ProjectileState {
                Shooter = c.Id,
                WeaponId = c.State.WeaponId,
                Position = muzzle,
                Velocity = direction,
                Damage = stats[StatId.Damage] * damageScale,
                Radius = stats[StatId.ProjectileRadius],
                GravityScale = stats[StatId.ProjectileGravity],
                Lifetime = stats[StatId.ProjectileLifetime],
                BouncesLeft = stats.Int(StatId.Bounces),
                CritMultiplier = stats[StatId.CritMultiplier],
                Homing = homing,
                Power = power,
                Volley = volley,
            });
            projectileCount++;

            Raise(new ProjectileFired(Tick, projectile.Id, c.Id, c.State.WeaponId));
        }
    }

    /// <summary>Sum of the strength of all homing effects. 0 = no homing.</summary>
    static float HomingOf(Character c) {
        var strength = 0f;

        foreach (var (effect, count) in c.Behaviours) {
            if (effect is HomingEffect homing) {
                strength += homing.Strength * count;
            }
        }

        return strength;
    }

    /// <summary>
    /// Sum of the multipliers from all <see cref="HotStreakEffect"/>
    /// </summary>
    /// <returns>1 when no streak bonus applies, more otherwise</returns>
    static float StreakPowerOf(Character c) {
        var power = 1f;

        foreach (var (effect, count) in c.Behaviours) {
            if (effect is HotStreakEffect hot) {
                power += hot.BonusAt(c.State.Streak, count);
            }
        }

        return power;
    }

    /// <summary>
    /// The longest window any streaking ability gives him - how long he keeps a streak between hits.
    /// </summary>
    static float StreakWindowOf(Character c) {
        var window = 0f;

        foreach (var (effect, _) in c.Behaviours) {
            if (effect is HotStreakEffect hot) {
                window = MathF.Max(window, hot.Window);
            }
        }

        return window;
    }

    static float DistancePowerOf(Character? c, float metres) {
        var power = 1f;
        if (c is null) {
            return power;
        }

        foreach (var (effect, count) in c.Behaviours) {
            if (effect is LongShotEffect longer) {
                power += longer.BonusAt(metres, count);
            }
        }

        return power;
    }

    /// <remarks>Counts at most once per (shooter, volley) when a hit lands</remarks>
    void Landed(Character c, uint volley) {
        var s = c.State;
        // Volley numbers come from ShotsFired, so several pellets or blast hits from one trigger
        // pull add only one to the streak.
        if (volley == s.LastLanded || StreakWindowOf(c) <= 0f) {
            return;
        }

        s.LastLanded = volley;
        s.Streak++;
        s.StreakTime = 0f;
    }

    void StepProjectiles(float dt) {
        // Snapshot: a projectile hitting can add new projectiles mid-loop
        projectilesStepping.Clear();
        projectilesStepping.AddRange(Registry.OfType<ProjectileState>());

        foreach (var p in projectilesStepping) {
            // Skips a projectile removed while the loop runs, or one already finished this tick,
            // for instance by a blast.
            if (Registry.Get(p.Id) is null || projectilesDone.Contains(p.Id)) {
                continue;
            }

            p.Age += dt;

            // Planted bomb: it no longer flies, it waits for its fuse or an enemy touching it, and detonates.
            if (p.Bomb && p.Stuck) {
                if (p.Age >= p.Lifetime || TouchesEnemy(p)) {
                    Detonate(p);
                }

                continue;
            }

            // Pull toward the enemy position without changing speed
            if (p.Homing > 0f) {
                Steer(p, dt);
            }

            // In water a projectile is slowed down and sinks more slowly
            var level = Levels.CanSpawn ? Levels.Level : null;
            // Item2 of WaterAt is the depth; anything above zero counts as in water.
            var caught = level is not null && level.WaterAt(p.Position, Time).Item2 > 0f;
            if (caught) {
                p.Velocity *= MathF.Exp(-projectileWaterDrag * dt);
            }

            var gravity = Physics!.Gravity * p.GravityScale * (caught ? projectileWaterGravity : 1f);
            var (target, expected) = PhysicsWorld.Ballistic(p.Position, p.Velocity, gravity, dt);

            // CROSSING SURFACE

            if (!caught && level?.WaterAt(target, Time) is
            {
                    Item1: { } crossed, Item2: > 0f
                } && p.Velocity.Y < 0f) {
                var surface = crossed.SurfaceAt(target.X, target.Z, Time);
                // The fraction of this tick's step at which the path crosses the surface, clamped
                // to [0,1]; the divisor is kept above zero for a step that barely falls.
                var along = Math.Clamp((p.Position.Y - surface) / MathF.Max(0.0001f, p.Position.Y - target.Y), 0f, 1f);
                var point = p.Position + (target - p.Position) * along;

                Raise(new Splashed(Tick, new float3(point.X, surface, point.Z), p.Velocity.Length(),
                    NetId.None, p.Id));
            }

            // Projectiles that have just spawned ignore their shooter's body, since they spawn close to it.
            // Once they have travelled far enough they can hit him like anyone else.
            var shooterBody = p.Travelled < selfHitSafeDistance ? GetCharacter(p.Shooter)?.PhysicsBodyId : null;

            if (Physics!.SphereCast(p.Position, target, p.Radius, out var hit, shooterBody)) {
                var owner = hit.Owner is NetId ownerId ? ownerId : NetId.None;
                var pieceOwner = hit.Owner as LevelPieceOwner;
                var piece = pieceOwner is not null && level?.Id == pieceOwner.LevelId
                    ? level!.Pieces[pieceOwner.Index]
                    : null;

                if (GetCharacter(owner) is {IsBlocking: true } blocker && owner != p.Shooter) {
                    // A blocking character reflects the shot off himself and takes it over.
                    var n = hit.Normal;
                    var bullet = p.Shooter;

                    // Reflects the velocity about the surface normal: v - 2(v·n)n.
                    p.Velocity = expected - n * (2 * float3.Dot(expected, n));
                    // The projectile is lifted off the surface so that next tick's sweep does not
                    // start inside the blocker's body.
                    p.Position = hit.Position + n * 0.05f;
                    p.Shooter = blocker.Id;

                    // A reflected bomb flies on rather than sticking.
                    p.Stuck = false;

                    Raise(new DamageBlocked(Tick, blocker.Id, bullet, p.Damage));
                    continue;
                }

                // A bomb detonates on a character and sticks to anything else
                if (p.Bomb) {
                    p.Position = hit.Position;

                    if (owner.IsValid) {
                        Detonate(p);
                    } else {
                        p.Velocity = float3.Zero;
                        p.Stuck = true;
                    }

                    continue;
                }

                // A dynamic piece is pushed along the shot's path.
                if (piece is not null && piece.Dynamic && expected.LengthSquared() > 1e-4f) {
                    Pieces.Push(piece.Index, float3.Normalize(expected) * Math.Clamp(p.Damage * 0.12f, 1f, 8f),
                        3f);
                }

                // A bounce only happens off something that is not a character.
                if (!owner.IsValid && p.BouncesLeft > 0) {
                    // A breakable piece takes the hit instead of bouncing the shot.
                    if (piece is not { Breakable: true }) {
                        p.BouncesLeft--;

                        var n = hit.Normal;
                        p.Velocity = expected - n * (2 * float3.Dot(expected, n));
                        // A smaller lift than for a reflection off a blocker, enough to keep the
                        // next sweep from hitting the same surface again at once.
                        p.Position = hit.Position + n * 0.01f;

                        Raise(new ProjectileBounced(Tick, p.Id, hit.Point, n));

                        {
                            if (GetCharacter(p.Shooter) is { } shooter) {
                                var bounce = new ProjectileBounce(p.Id, hit.Point, n, p.Generation);
                                RunHooks(shooter, (b, ctx) => b.OnProjectileBounced(ctx, bounce));
                            }
                        }

                        continue;
                    }
                }

                p.Travelled += (hit.Position - p.Position).Length();
                p.Position = hit.Position;
                projectilesDone.Add(p.Id);

                Raise(new ProjectileHit(Tick, p.Id, p.Shooter, owner, hit.Point, hit.Normal));

                // CHARACTERS

                // Crit: something struck high enough on the body gets the weapon's critical multiplier.
                var shooterCharacter = GetCharacter(p.Shooter);
                // The streak power fixed at launch is multiplied by the long-shot bonus for the
                // distance flown; the product also goes into the impact hooks as the damage
                // factor.
                var power = p.Power * DistancePowerOf(shooterCharacter, p.Travelled);
                var damage = p.Damage * power;

                var targetCharacter = GetCharacter(owner);
                var critical = targetCharacter != null &&
                               hit.Point.Y - targetCharacter.State.Position.Y >= targetCharacter.Definition.HeadHeight;

                if (critical) {
                    damage *= p.CritMultiplier;
                }

                (landingShooter, landingVolley) = (p.Shooter, p.Volley);

                if (owner.IsValid) {
                    Damage(owner, damage, p.Shooter, critical: critical);
                } else if (piece is not null) {
                    Pieces.Damage(piece.Index, damage, p.Shooter, hit.Point);
                }

                // Here rather than in the expiry path: a bullet that expires was never a hit.
                if (shooterCharacter is not null) {
                    var impact = new ProjectileImpact(p.Id, owner, hit.Point, hit.Normal, damage,
                        p.Generation, false, power);
                    RunHooks(shooterCharacter, (b, ctx) => b.OnProjectileImpact(ctx, impact));
                }

                // Cleared so that later damage this tick, from block hits or hooks, is not
                // credited to this volley.
                landingShooter = NetId.None;

                continue;
            }

            // Nothing hit; carry on.
            p.Travelled += (target - p.Position).Length();
            p.Position = target;
            p.Velocity = expected;

            if (p.Age >= p.Lifetime) {
                if (p.Bomb) {
                    // A bomb whose time runs out in flight still detonates
                    Detonate(p);
                } else {
                    projectilesDone.Add(p.Id);
                    Raise(new ProjectileExpired(Tick, p.Id));
                }
            }
        }

        foreach (var id in projectilesDone) {
            Registry.Remove(id);
        }

        projectilesDone.Clear();

        // The count is rebuilt from the registry after removals, which also takes in projectiles
        // that Scatter, Split or PlantBomb added during this tick.
        projectileCount = Registry.OfType<ProjectileState>().Count();
    }

    /// <summary>
    /// Turns a homing projectile toward the nearest living enemy within range.
    /// Keeps the speed it was fired at so homing cannot be used to gain or lose pace.
    /// </summary>
    void Steer(ProjectileState p, float dt) {
        var speed = p.Velocity.Length();
        if (speed < 0.1f) {
            return;
        }

        Character? target = null;
        // Distances are compared squared, so the search radius is squared too.
        var best = homingRange * homingRange;
        foreach (var other in characters) {
            if (other.Id == p.Shooter || !other.IsAlive) {
                continue;
            }

            var distance = (CenterOf(other) - p.Position).LengthSquared();
            if (distance < best) {
                best = distance;
                target = other;
            }
        }

        if (target is null) {
            return;
        }

        var dir = p.Velocity / speed;
        var wanted = float3.Normalize(CenterOf(target) - p.Position);
        var angle = MathF.Acos(Math.Clamp(float3.Dot(dir, wanted), -1f, 1f));
        if (angle < 0.0001f) {
            return;
        }

        // Turns by at most Homing radians a second; for example Homing 3 at 60 ticks turns by 0.05
        // rad per tick, and once the angle left is smaller than that the shot aims straight at the
        // target.
        var kept = MathF.Min(1f, p.Homing * dt / angle);
        var turned = dir * (1f - kept) + wanted * kept;
        if (turned.LengthSquared() < 1e-6f) {
            return; // Turning straight back leaves no direction to hold, so leave it.
        }

        p.Velocity = float3.Normalize(turned) * speed;
    }

    static float3 CenterOf(Character c) => c.State.Position + new float3(0f, c.Definition.ColliderHeight * 0.5f, 0f);

    /// <summary>
    /// Whether a projectile's body has brushed an enemy.
    /// </summary>
    /// <remarks>Used by planted bombs as their trigger rather than as a hit.</remarks>
    bool TouchesEnemy(ProjectileState p) {
        foreach (var other in characters) {
            if (other.Id == p.Shooter || !other.IsAlive) {
                continue;
            }

            var radius = other.Definition.ColliderRadius;
            var top = other.State.Position + new float3(0f, radius, 0f);
            var bottom = other.State.Position + new float3(0f, MathF.Max(radius, other.Definition.ColliderHeight - radius), 0f);

            // The extra 0.3 makes a planted bomb trigger a little before the bodies actually
            // touch.
            if (DistanceToSegment(p.Position, top, bottom) <= radius + p.Radius + 0.3f) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Everything that has to happen when a bomb goes off, whatever set it off.
    /// </summary>
    void Detonate(ProjectileState p) {
        // Guards against going off twice in one tick: the lifetime in the bomb branch and a touch
        // in the planted branch can both trigger.
        if (projectilesDone.Contains(p.Id)) {
            return;
        }

        projectilesDone.Add(p.Id);
        Raise(new ProjectileExpired(Tick, p.Id));

        // Hits from the blast count toward the shooter's streak.
        (landingShooter, landingVolley) = (p.Shooter, p.Volley);
        Explode(p.Shooter, p.Position, p.BlastRadius, p.BlastDamage, p.BlastKnockback);

        if (GetCharacter(p.Shooter) is { } shooter) {
            var impact = new ProjectileImpact(p.Id, NetId.None, p.Position, float3.UnitY,
                p.Damage * p.Power, p.Generation, true, p.Power);
            RunHooks(shooter, (b, ctx) => b.OnProjectileImpact(ctx, impact));
        }

        landingShooter = NetId.None;
    }

    bool AddProjectile(ProjectileState p) {
        // Secondary projectiles stop at maxProjectiles; the callers stop trying after the first
        // refusal.
        if (projectileCount >= maxProjectiles) {
            return false;
        }

        Registry.Register(p);
        projectileCount++;
        return true;
    }

    float3 RandomDirection() {
        // Taking a uniform z and a uniform angle gives a direction spread uniformly over the unit
        // sphere.
        var z = (float)Random.NextDouble() * 2 - 1;
        var phi = (float)Random.NextDouble() * MathF.Tau;
        var r = MathF.Sqrt(MathF.Max(0f, 1 - z * z));

        return new float3(r * MathF.Cos(phi), r * MathF.Sin(phi), z);
    }

    /// <summary>
    /// Launches the splash from its source point in all directions.
    /// </summary>
    /// <param name="count">How many</param>
    /// <param name="speed">The fastest speed; each fragment gets between 60 and 100 percent of it</param>
    /// <param name="generation">CHAINING cap for the effects.</param>
    public void Scatter(NetId sourceId, float3 point, float3 normal, int count, float speed, float damage,
        int generation) {
        if (Registry.Get(sourceId) is not ProjectileState source) {
            return;
        }

        var axis = normal.LengthSquared() > 1e-6f ? float3.Normalize(normal) : float3.UnitY;

        for (var i = 0; i < count; i++) {
            var direction = RandomDirection();
            // The direction is folded into the hemisphere around the normal, so no fragment leaves
            // toward the surface.
            if (float3.Dot(direction, axis) < 0f) {
                direction = -direction;
            }

            // Biased away from the surface: a radial burst is mostly tangential, and aimed at the floor it just hugs it.
            direction = float3.Normalize(direction + axis * 0.6f);

            if (!AddProjectile(new ProjectileState {
                    Shooter = source.Shooter,
                    WeaponId = source.WeaponId,
                    Position = point + axis * 0.15f,
                    Velocity = direction * (speed * (0.6f + 0.4f * (float)Random.NextDouble())),
                    Damage = damage,
                    Radius = MathF.Max(0.05f, source.Radius * 0.6f),
                    GravityScale = 1f,
                    Lifetime = 1.6f,
                    BouncesLeft = 1,
                    Homing = source.Homing * 0.5f,
                    Generation = generation,
                    Power = source.Power,
                    Travelled = source.Travelled,
                    Volley = source.Volley,
                })) {
                break;
            }
        }
    }

    /// <summary>
    /// Splits a projectile into copies fanned out in a cone around its heading.
    /// </summary>
    public void Split(NetId sourceId, int count, float angleDegrees) {
        if (Registry.Get(sourceId) is not ProjectileState source) {
            return;
        }

        var heading = source.Velocity.Length();
        if (heading < 0.1f) {
            return;
        }

        var forward = source.Velocity / heading;
        var spread = angleDegrees * MathF.PI / 180f;

        for (var i = 0; i < count; i++) {
            var raw = RandomDirection();
            var across = raw - forward * float3.Dot(raw, forward);
            // A random direction almost parallel to the heading has no sideways component to use,
            // so that copy is skipped and fewer than count may appear.
            if (across.LengthSquared() < 1e-6f) {
                continue;
            }

            across = float3.Normalize(across);

            // Each copy turns between 40 and 100 percent of the given angle away from the heading.
            var turn = spread * (0.4f + 0.6f * (float)Random.NextDouble());
            var direction = forward * MathF.Cos(turn) + across * MathF.Sin(turn);

            if (!AddProjectile(new ProjectileState {
                    Shooter = source.Shooter,
                    WeaponId = source.WeaponId,
                    Position = source.Position,
                    Velocity = direction * heading,
                    Damage = source.Damage * 0.8f,
                    Radius = source.Radius,
                    GravityScale = source.GravityScale,
                    Lifetime = source.Lifetime,
                    Age = source.Age,
                    BouncesLeft = source.BouncesLeft,
                    CritMultiplier = source.CritMultiplier,
                    Homing = source.Homing,
                    Generation = source.Generation,
                    Power = source.Power,
                    Travelled = source.Travelled,
                    Volley = source.Volley,
                })) {
                break;
            }
        }
    }

    /// <summary>
    /// Puts a bomb where a shot hit: it does not fly on, it waits for its fuse or an enemy touching it.
    /// </summary>
    public void PlantBomb(NetId sourceId, float3 point, float fuse, float radius, float damage,
        float knockback) {
        if (Registry.Get(sourceId) is not ProjectileState s) {
            return;
        }

        AddProjectile(new ProjectileState {
            Shooter = s.Shooter,
            WeaponId = s.WeaponId,
            Position = point,
            Damage = s.Damage,
            Radius = MathF.Max(0.18f, s.Radius * 1.6f),
            Lifetime = fuse,
            Generation = s.Generation,
            Bomb = true,
            Stuck = true,
            BlastRadius = radius,
            BlastDamage = damage,
            BlastKnockback = knockback,
            Power = s.Power,
            Travelled = s.Travelled,
            Volley = s.Volley,
        });
    }

    /// <param name="critical">Whether the hit was a critical one.</param>
    public void Damage(NetId targetId, float amount, NetId attacker, bool triggered = false, bool critical = false) {
        if (GetCharacter(targetId) is not { IsAlive: true } target || amount <= 0f) {
            return;
        }

        // Seen and counted, but it deals nothing and triggers nothing on the attacker.
        if (target.IsBlocking && attacker != targetId) {
            Raise(new DamageBlocked(Tick, targetId, attacker, amount));
            return;
        }

        amount *= target.Stats[StatId.DamageTaken];

        // Damage taken can reduce a hit to nothing, and then it is no hit at all.
        if (amount <= 0f) {
            return;
        }

        target.State.Health = MathF.Max(0f, target.State.Health - amount);

        Raise(new CharacterDamaged(Tick, targetId, attacker, amount, target.State.Health, critical));

        var info = new DamageInfo(targetId, attacker, amount, triggered);

        if (GetCharacter(attacker) is { } a && attacker != targetId) {
            if (attacker == landingShooter) {
                Landed(a, landingVolley);
            }

            RunHooks(a, (b, ctx) => b.OnDealtDamage(ctx, info));
        }

        RunHooks(target, (b, ctx) => b.OnDamaged(ctx, info));

        if (target.State.Health <= 0f) {
            Raise(new CharacterDied(Tick, targetId, attacker));

            // Killing yourself triggers no kill hooks.
            if (GetCharacter(attacker) is {} killer && attacker != targetId) {
                RunHooks(killer, (b, ctx) => b.OnKill(ctx, targetId));
            }
        }
    }

    /// <summary>
    /// Tops up a character's health, capped at his (item-adjusted) maximum and raising nothing once he is full.
    /// </summary>
    public void Heal(NetId id, float amount) {
        if (GetCharacter(id) is not {IsAlive: true } character || amount <= 0f) {
            return;
        }

        var before = character.State.Health;
        character.State.Health = MathF.Min(character.Stats[StatId.MaxHealth], before + amount);

        if (character.State.Health > before) {
            Raise(new CharacterHealed(Tick, id, character.State.Health - before, character.State.Health));
        }
    }

    /// <summary>
    /// Damages and throws every character within a radius of a point; the knockback falls off with distance.
    /// </summary>
    /// <param name="shakesCamera">Whether the blast should shake the cameras that see it.</param>
    public void Explode(NetId owner, float3 center, float radius, float damage, float knockback = 0f,
        bool hurtsOwner = true, bool shakesCamera = false) {
        Raise(new Exploded(Tick, owner, center, radius));

        // Level pieces in the radius take the blast too.
        Pieces.DamageInRadius(center, radius, damage, owner);

        // Pieces are always pushed with at least six metres a second, so even a blast without knockback moves them.
        Pieces.PushInRadius(center, radius, MathF.Max(knockback, 6f));

        foreach (var character in characters.ToArray()) {
            if (!character.IsAlive) {
                continue;
            }

            var radiusInsideCharacter = character.Definition.ColliderRadius;

            // The blast radius is compared with the closest point on the character's capsule rather than his
            // feet, so a blast at shoulder height still hurts.
            var segmentTop = character.State.Position + new float3(0f, radiusInsideCharacter, 0f);
            var segmentBottom = character.State.Position + new float3(0f, MathF.Max(radiusInsideCharacter, character.Definition.ColliderHeight - radiusInsideCharacter), 0f);
            var distance = DistanceToSegment(center, segmentTop, segmentBottom);

            if (distance > radius + radiusInsideCharacter) {
                continue;
            }

            if (character.Id != owner || hurtsOwner) {
                // The owner takes selfBlastDamage of his own blast; everyone's share is then
                // scaled by BlastDamageTaken before Damage applies DamageTaken as well.
                Damage(character.Id, damage * (character.Id == owner ? selfBlastDamage : 1f) * character.Stats[StatId.BlastDamageTaken], owner, triggered: true);
            }

            if (knockback > 0f && character.Collider is { } body) {
                // The knockback falls off linearly with distance but never drops below 35 percent;
                // for example at half the reach it is 0.5 of full.
                var falloff = Math.Clamp(1f - distance / (radius + radiusInsideCharacter), 0.35f, 1f);
                var owningSelf = character.Id == owner ? selfKnockback : 1f;

                var away = CenterOf(character) - center;
                away = away.LengthSquared() > 1e-4f ? float3.Normalize(away) : float3.UnitY;

                // The bias exists so a knockback reads as a knockback rather than a ping along the floor
                body.Push((away + new float3(0f, 0.5f, 0f)) * (knockback * falloff * owningSelf));
            }
        }
    }

    /// <summary>
    /// Pushes a character away from <paramref name="from"/>, level with the ground and slightly upward.
    /// </summary>
    public void PushAway(NetId id, float3 from, float speed) {
        if (GetCharacter(id) is not { IsAlive: true } character || character.Collider is not { } body || speed <= 0f) {
            return;
        }

        var away = character.State.Position - from;
        away.Y = 0;
        away = away.LengthSquared() > 1e-4f ? float3.Normalize(away) : character.Forward;

        body.Push((away + new float3(0f, 0.45f, 0f)) * speed);
    }

    static float DistanceToSegment(float3 p, float3 a, float3 b) {
        return (p - ClosestOnSegment(p, a, b)).Length();
    }

    static float3 ClosestOnSegment(float3 p, float3 a, float3 b) {
        var direction = b - a;
        var t = Math.Clamp(float3.Dot(p - a, direction) / MathF.Max(1e-6f, float3.Dot(direction, direction)), 0f,
            1f);

        return a + direction * t;
    }

    #endregion
    #region Modifiers

    /// <summary>
    /// Calls every ability the character currently owns. Iterated from a snapshot because a hook can itself grant or
    /// filter modifiers, which would otherwise change the list mid-loop.
    /// </summary>
    void RunHooks(Character c, Action<BehaviourEffect, HookContext> hook) {
        var owned = c.Behaviours;
        if (owned.Count == 0) {
            return;
        }

        foreach (var (effect, stacks) in owned.ToArray()) {
            hook(effect, new HookContext(this, c, stacks));
        }
    }

    // GRANTING

    public bool OfferModifiers(NetId id, OfferKind kind = OfferKind.Normal) {
        if (GetCharacter(id) is not { } character) {
            return false;
        }

        // A weapon offer is its own roll; it is still stored and answered through PickModifier, which tells
        // the two apart
        if (kind == OfferKind.Weapon) {
            return OfferWeapons(id);
        }

        var offer = ModifierPicks.RollOffer(Random, ModifierRules.Current, ModifierDefinition.All,
            character.State.Modifiers, kind, character.State.WeaponId);
        if (offer.Length == 0) {
            return false;
        }

        character.State.Offer = offer;
        character.State.OfferKind = kind;
        Raise(new ModifiersOffered(Tick, id, offer, kind));
        return true;
    }

    /// <summary>
    /// <see cref="OfferModifiers"/> with <see cref="OfferKind.Weapon"/>: offers every weapon there is.
    /// </summary>
    public bool OfferWeapons(NetId id) {
        if (GetCharacter(id) is not { } character) {
            return false;
        }

        var offer = WeaponDefinition.All.Select(w => w.Id).ToArray();
        if (offer.Length == 0) {
            return false;
        }

        character.State.Offer = offer;
        character.State.OfferKind = OfferKind.Weapon;
        Raise(new ModifiersOffered(Tick, id, offer, OfferKind.Weapon));
        return true;
    }

    /// <summary>
    /// Makes a pick from a character's current offer on his behalf, without input.
    /// </summary>
    internal void PickForced(NetId id, int index) {
        if (GetCharacter(id) is { } character) {
            PickModifier(character, index);
        }
    }

    void PickModifier(Character c, int index) {
        var offer = c.State.Offer;
        // Out-of-range or stale picks are ignored; the offer is consumed only by a valid pick.
        if (offer == null || index < 0 || index >= offer.Length) {
            return;
        }

        c.State.Offer = null;

        // A weapon card swaps the gun instead of adding a modifier.
        if (c.State.OfferKind == OfferKind.Weapon) {
            Equip(c.Id, offer[index]);
            return;
        }

        AddModifier(c.Id, offer[index], picked: true);
    }

    /// <summary>
    /// Grants one stack of a modifier to a character: either from a pick or otherwise.
    /// </summary>
    /// <remarks>The single place modifiers are added, so every grant goes through the same stack check.</remarks>
    /// <param name="effects">False adds it quietly: no <see cref="ModifierAdded"/> is raised, so nothing
    /// reacts to the change.</param>
    public bool AddModifier(NetId id, string modifierId, bool picked = false, bool effects = true) {
        if (GetCharacter(id) is not { } character || ModifierDefinition.Get(modifierId) is not { } definition) {
            return false;
        }

        var stacks = character.State.Modifiers.StacksOf(definition.Id);
        if (!definition.CanTakeMore(stacks)) {
            return false;
        }

        SetModifiers(character, [.. character.State.Modifiers, definition.Id]);
        if (effects)
            Raise(new ModifierAdded(Tick, id, definition.Id, stacks + 1, picked));
        return true;
    }

    /// <summary>
    /// Takes one stack of a modifier off a character, for the effects that undo something.
    /// </summary>
    /// <returns>Whether anything was taken.</returns>
    public bool RemoveModifier(NetId id, string modifierId) {
        if (GetCharacter(id) is not { } character) {
            return false;
        }

        var owned = character.State.Modifiers;

        // Modifiers are stored one entry per stack, so the last matching entry is removed.
        var i = Array.LastIndexOf(owned, modifierId);
        if (i < 0) {
            return false;
        }

        // Only the last stack is taken off; the remaining order is kept.
        SetModifiers(character, [.. owned[..i], .. owned[(i + 1)..]]);
        Raise(new ModifierRemoved(Tick, id, modifierId, character.State.Modifiers.StacksOf(modifierId)));
        return true;
    }

    /// <summary>
    /// Empties a character's loadout - a modifier that cleans up after itself.
    /// </summary>
    public void ClearModifiers(NetId id) {
        if (GetCharacter(id) is not { } character) {
            return;
        }

        character.State.Offer = null;
        SetModifiers(character, []);
        Raise(new ModifiersCleared(Tick, id));
    }

    static void SetModifiers(Character character, string[] modifiers) {
        var maxHealthBefore = character.Stats[StatId.MaxHealth];

        character.State.Modifiers = modifiers;

        // Removing max-HP bonus must not leave the character above his new maximum.
        var maxHealthAfter = character.Stats[StatId.MaxHealth];
        if (character.IsAlive) {
            // Health moves by the same amount as max health and is then clamped to at least 1, so
            // losing a max-health bonus can never kill.
            character.State.Health = Math.Clamp(character.State.Health + (maxHealthAfter - maxHealthBefore), 1f,
                maxHealthAfter);
        }
    }
    #endregion

    internal void Raise(GameEvent e) {
        EventRaised?.Invoke(e);
    }

    public override void Dispose() {
        foreach (var character in characters.ToArray()) {
            RemoveCharacter(character.Id);
        }

        if (Physics is { }) {
            LevelColliders?.Dispose();
        }

        if (Instance == this) {
            Instance = null;
        }

        base.Dispose();
    }

    #region Client follows the server

    /// <summary>
    /// True while this instance is following a server rather than running the game: characters exist, nothing is
    /// stepped, and <see cref="ApplyUpdate"/> is what changes the world.
    /// </summary>
    public bool IsReplica { get; private set; }

    /// <summary>
    /// Switches this instance onto a server's state. Clears whatever it was simulating on its own, so no stale
    /// character or predicted shot is ever mixed with the server's.
    /// </summary>
    internal void BeginReplica() {
        ClearForReplica();
        IsReplica = true;
        Log.Info("GameSimulation: following a server");
    }

    internal void EndReplica() {
        if (!IsReplica) {
            return;
        }

        ClearForReplica();
        IsReplica = false;
        Log.Info("GameSimulation: running locally again");
    }

    void ClearForReplica() {
        foreach (var character in characters) {
            if (character.Collider is not null) {
                Physics!.RemoveCharacter(character.Collider);
            }

            Registry.Remove(character.Id);
        }

        characters.Clear();
        charactersById.Clear();
        latestInput.Clear();
        latchedButtons.Clear();
        latchedPicks.Clear();

        // The level pieces go as well, bodies included.
        Pieces.Leave();

        // Level and match state survive, because both are owned by Levels and Match and are only
        // reset below.
        foreach (var obj in Registry.All.Where(o => o is not LevelState && o is not MatchState)
                     .ToArray()) {
            Registry.Remove(obj.Id);
        }

        projectileCount = 0;
        LevelColliders.Deactivate();

        // Phase goes back to Idle if the colliders are already loaded, or to Loading if they are
        // not.
        NetSerializer.CopyFields(new LevelState { Phase = LevelColliders.IsLoaded ? LevelPhase.Idle : LevelPhase.Loading }, Levels.State);
        NetSerializer.CopyFields(new MatchState(), Match.State);
        accumulator = 0f;
    }

    internal void ApplyUpdate(ServerUpdate update) {
        if (!IsReplica) {
            return;
        }
        Tick = update.Tick;
        // A replica's clock comes entirely from the server, so leftover frame time is reset with
        // each update.
        accumulator = 0f;

        // Where everyone stood before the update moves them, as a local tick records it.
        foreach (var character in characters) {
            character.PreviousPosition = character.State.Position;
        }

        var pieces = false;
        foreach (var data in update.Changed) {
            // Every changed object is applied before anything is read back, so later steps see
            // this update's whole state.
            pieces |= Mirror(data);
        }

        // Whether the terrain needs switching: the level state says which level should be active,
        // the colliders which one is.
        var want = Levels.CanSpawn ? Levels.State.LevelId : null;
        if (want != LevelColliders.ActiveLevelId) {
            if (want is null) {
                LevelColliders.Deactivate();
            } else {
                LevelColliders.Activate(want);
                if (Levels.Level is { } arriving) {
                    LevelColliders.ResetPieces(arriving);
                }

                pieces = true;
            }
        }

        // A removed piece changes the level's geometry too.
        foreach (var id in update.Removed) {
            // Checked before Unmirror below removes the object, while it is still in the registry.
            pieces |= Registry.Get(id) is LevelPieceState;
        }

        if (pieces) {
            var level = Levels.Level;

            // Pieces the update removes are left out, since they are only dropped from the
            // registry at the end.
            Pieces.Mirror(Registry.OfType<LevelPieceState>()
                .Where(s => s.LevelId == level?.Id && !update.Removed.Contains(s.Id)));

            // Every changed piece of the active level gets its collider matched to the server's state.
            if (level is not null && level.Id == LevelColliders.ActiveLevelId) {
                foreach (var moved in update.Changed.OfType<LevelPieceState>()) {
                    if (Registry.Get(moved.Id) is LevelPieceState mirrored) {
                        Pieces.MirrorCollider(level, mirrored);
                    }
                }
            }
        }

        foreach (var character in characters) {
            MirrorCollider(character);
        }

        // Events are raised after state is applied, so handlers read post-update values; removals
        // come last so handlers can still look up removed ids.
        foreach (var e in update.Events) {
            Raise(e);
        }

        foreach (var id in update.Removed) {
            Unmirror(id);
        }
    }

    /// <summary>
    /// Stores one object's server state here. An object arrives the tick it is spawned and comes back changed
    /// every tick after, so both are handled: a state that has never been seen is registered, one already held
    /// is copied onto rather than replaced.
    /// </summary>
    /// <returns>Whether the object is a level piece.</returns>
    bool Mirror(NetworkedObject from) {
        switch (from) {
            case LevelState:
                // The level and match states already exist here; they take the server's id and its values.
                Registry.ChangeId(Levels.State, from.Id);
                NetSerializer.CopyFields(from, Levels.State);
                return false;
            case MatchState:
                Registry.ChangeId(Match.State, from.Id);
                NetSerializer.CopyFields(from, Match.State);
                return false;
            case CharacterState state when !charactersById.ContainsKey(state.Id):
                Registry.Adopt(state);

                var character = new Character(state) {
                    PreviousPosition = state.Position
                };
                characters.Add(character);
                charactersById[state.Id] = character;

                // Kept in id order
                characters.Sort((a, b) => a.Id.Value.CompareTo(b.Id.Value));
                return false;
        }

        var existing = Registry.Get(from.Id);
        // The object is copied onto in place so references held elsewhere stay valid; it is
        // replaced only when its type differs.
        if (existing is not null && existing.GetType() == from.GetType()) {
            NetSerializer.CopyFields(from, existing);
        } else {
            Registry.Adopt(from); // New or a changed type
        }

        return from is LevelPieceState;
    }

    /// <summary>
    /// Drops an object the server removed, and a character's body with it.
    /// </summary>
    void Unmirror(NetId id) {
        if (charactersById.TryGetValue(id, out var character)) {
            if (character.Collider is not null) {
                Physics!.RemoveCharacter(character.Collider);
            }

            character.Collider = null;
            characters.Remove(character);
            charactersById.Remove(id);
        }

        Registry.Remove(id);
    }

    /// <summary>
    /// Creates or destroys a character's physics body so it matches the server this frame.
    /// </summary>
    void MirrorCollider(Character character) {
        var state = character.State;

        if (state.Spawned && character.Collider is null) {
            character.Collider = Physics!.AddCharacter(state.Position, character.Definition.ColliderRadius,
                character.Definition.ColliderHeight, character.Id);
            character.PreviousPosition = state.Position;
        } else if (!state.Spawned && character.Collider is not null) {
            Physics!.RemoveCharacter(character.Collider);
            character.Collider = null;
        }

        if (character.Collider is not null) {
            character.Collider.Position = state.Position;
        }
    }

    #endregion
}
