using System.Numerics;
using System.Runtime.CompilerServices;
using Ellatix.Numerics;
using Valdetor;
using Valdetor.UI;
using Valdetor.Rendering.VFX;
using Spheres.Gameplay;
using Spheres.Gameplay.Levels;
using Spheres.Gameplay.Visuals;
using Spheres.Physics;
using ModLibrary;
using ModLibrary.Valdetor;
using ValdetorEnv;
using Ellatix.ImGuiApi;

// Everything that happens to characters, weapons and pieces is visual: the game's events tell
// this what happened, and the effects in Content/Effects/Effects.xml say how it looks. None of
// the simulation depends on it - headless runs create no particle system at all.
namespace Spheres.Client;

public class GameEffects : SubNode<ScnEnv> {
    public ScnLocalGame game;
    private MotionTracker motion = new();

    private Dictionary<NetId, ParticleTrail> trails = new();
    private HashSet<NetId> seen = [], stale = [];
    private Dictionary<int, ParticleTrail> ambient = new();

    /// <summary>How close to its shooter's view a projectile's trail is hidden from that
    /// shooter's body view layer.</summary>
    public float ownTrailClearance = 1.2f;
    private static readonly System.Random Rng = ParticleEffects.Random;

    /// <summary>Ids asked for but not in the loaded effects library - logged once each, so a typo
    /// or a stale id is visible.</summary>
    private static HashSet<string> missing = new();
    public static IReadOnlyCollection<string> Missing => missing;

    private GameSimulation Sim => GameSimulation.Instance;
    private static ParticleSystem? Particles => App.Instance?.Particles;

    public override void Build() {
        base.Build();
        Sim.EventRaised += OnGameEvent;

        ParticleSystem? particles = Particles;
        if (particles is not null) particles.Collider = Collide;
        motion.Stepped += (c, feet, speed) => {
            // A wading body plays the wade effect at the water surface in place of footsteps. A
            // dry step below 4.5 m/s plays nothing.
            if (c.State.Submerged > 0.1f) Play("fx-wade", new ParticlePlay(SurfaceAbove(feet)));
            else if (speed > 4.5f) Play("fx-step", new ParticlePlay(feet) { CountScale = speed / 6f });
        };
        motion.Jumped += (c, feet) => Play("fx-jump", new ParticlePlay(feet));
        motion.Swam += (c, feet) => Play("fx-swim", new ParticlePlay(SurfaceAbove(feet)));
        motion.Landed += (c, feet, fall) => {
            // Landings in water play nothing here; the splash events cover them.
            if (c.State.Submerged > 0.1f) return;
            // A fall value of 4 gives 0.5 and 16 gives 2, the clamp limits.
            Play("fx-land", new ParticlePlay(feet) { CountScale = Math.Clamp(fall / 8f, 0.5f, 2f) });
        };

        App.Instance.gameUI.RegisterPanel(UILogic.DebugPanel + "Effects", DrawImGui);
    }

    public override void Dispose() {
        App.Instance.gameUI.UnregisterPanel(UILogic.DebugPanel + "Effects");
        base.Dispose();
    }

    public override void Clear() {
        // The null check covers a Clear with no simulation instance.
        if (Sim is not null) Sim.EventRaised -= OnGameEvent;
        ParticleSystem? particles = Particles;
        if (particles is not null) {
            // The collider is detached before the particles are cleared, so no particle raycasts
            // into a physics world that is going away.
            particles.Collider = null;
            particles.Clear();
        }
        base.Clear();
    }

    // What the particles bounce off: whatever the simulation's own physics world hits.
    private static bool Collide(float3 from, float3 to, out float3 point, out float3 normal) {
        PhysicsWorld? world = PhysicsWorld.Instance;
        if (world?.Raycast(from, to, out PhysicsHit hit) is true) {
            point = hit.Point;
            normal = hit.Normal;
            return true;
        }
        point = normal = default;
        return false;
    }

    /// <summary>Any client code can play an effect by id. Unknown ids play nothing and are logged
    /// once per id, never thrown: a map author's typo must not take the game down. Without a
    /// particle system (headless) nothing plays.</summary>
    public static void Play(string id, in ParticlePlay play) {
        // Mods may not have loaded yet when the first character spawns.
        if (!ScnModLoader.LoadComplete || Particles is null) return;
        // Played counts only effects that were found in the library.
        if (ParticleEffects.Play(id, in play)) Played++;
        else if (missing.Add(id)) Log.Warning($"Effects: no effect '{id}' (Content/Effects/Effects.xml)");
    }

    /// <summary>Total effects played through <see cref="Play"/> since startup. Never reset; read
    /// along with <see cref="EffectsReport"/>.</summary>
    public static int Played { get; private set; }
    public static int PeakParticles { get; private set; }

    /// <summary>One-line summary of effects played, the particle peak and the missing ids.</summary>
    public static string EffectsReport() =>
        $"effects: {Played} played, up to {PeakParticles} particles at once (of {Particles?.Capacity ?? 0}), " +
        $"missing [{string.Join(", ", missing)}] (expect none missing)";

    /// <summary>A linear 0..1 colour as a tint, optionally brightened past 1.</summary>
    private static float4 Tint(float3 color, float brightness = 1f)
        => new(color * brightness, 1f);

    private static float3 Chest(Character c)
        => c.State.Position + new float3(0f, c.Definition.ColliderHeight * 0.55f, 0f);

    /// <summary>Whether a NetId belongs to one of the local players.</summary>
    private bool IsLocal(NetId id) => id.IsValid && game.PlayerFor(id) is not null;

    private void OnGameEvent(GameEvent e) {
        // Nothing plays while the game isn't running.
        if (!game.IsRunning) return;
        // A level entering clears every particle and trail.
        if (e is LevelPhaseChanged { Phase: LevelPhase.Entering }) {
            // This runs before the switch, so a level entering plays no effect of its own.
            Particles?.Clear();
            trails.Clear();
            return;
        }
        switch (e) {
            // One muzzle flash per shooter and tick.
            case ProjectileFired fired when lastMuzzle != (fired.Shooter, fired.Tick)
                && Sim.GetCharacter(fired.Shooter) is { } shooter: {
                lastMuzzle = (fired.Shooter, fired.Tick);
                MuzzleFlash(shooter, fired.WeaponId);
                break;
            }
            case ProjectileHit hit: {
                // A hit on a character that still exists uses the body impact. Everything else,
                // including an invalid target, gets the surface impact.
                string id = hit.Target.IsValid && Sim.GetCharacter(hit.Target) is not null
                    ? "fx-impact-body" : "fx-impact";
                Play(id, new ParticlePlay(hit.Point) {
                    Direction = SafeNormal(hit.Normal), Tint = WeaponTint(hit.Projectile),
                });
                break;
            }
            case ProjectileBounced bounce:
                Play("fx-bounce", new ParticlePlay(bounce.Point) {
                    Direction = SafeNormal(bounce.Normal), Tint = WeaponTint(bounce.Projectile),
                });
                break;
            case Exploded boom: {
                // Blasts past four in the same tick play with fewer particles.
                explosionsThisTick = explosionTick == boom.Tick ? explosionsThisTick + 1 : 1;
                explosionTick = boom.Tick;
                Play("fx-explosion", new ParticlePlay(boom.Position) {
                    Scale = Math.Clamp(boom.Radius / 3f, 0.5f, 4f),
                    CountScale = explosionsThisTick <= 4 ? 1f : 0.35f,
                });
                break;
            }
            case BlockStarted blocked when Sim.GetCharacter(blocked.Character) is { } blocker: {
                Play("fx-block", new ParticlePlay(Chest(blocker)) { Direction = blocker.AimDirection });
                string swing = blocked.Hits > 0 ? "fx-swing-hit" : "fx-swing";
                Play(swing, new ParticlePlay(blocker.Eye + blocker.AimDirection * 1.2f) {
                    Direction = blocker.AimDirection,
                    Tint = Tint(blocker.Weapon.Color, 1.5f),
                    Velocity = blocker.State.Velocity,
                });
                break;
            }
            case DamageBlocked absorbed when Sim.GetCharacter(absorbed.Character) is { } blocker:
                Play("fx-block-hit", new ParticlePlay(Chest(blocker) + blocker.AimDirection * 0.6f) {
                    Direction = blocker.AimDirection,
                });
                break;
            case CharacterDamaged { Critical: true } crit
                when Sim.GetCharacter(crit.Target) is { } target:
                Play("fx-crit", new ParticlePlay(target.State.Position
                    + new float3(0f, target.Definition.HeadHeight + 0.15f, 0f)));
                break;
            case CharacterDied died when Sim.GetCharacter(died.Victim) is { } victim:
                Play("fx-death", new ParticlePlay(victim.State.Position
                    + new float3(0f, victim.Definition.ColliderHeight * 0.55f, 0f)));
                break;
            case CharacterSpawned spawned:
                motion.Reset(spawned.Character);
                Play("fx-spawn", new ParticlePlay(spawned.Position));
                break;
            case CharacterHealed { Amount: >= 1f } healed
                when Sim.GetCharacter(healed.Character) is { } target:
                Play("fx-heal", new ParticlePlay(
                    target.State.Position + new float3(0f, 1f, 0f)));
                break;
            case JumpPadLaunched launched:
                motion.Launched(launched.Character);
                Play("fx-jump-pad", new ParticlePlay(launched.Pad));
                break;
            case ModifierAdded { Picked: true, Character: var picked }
                when Sim.GetCharacter(picked) is { IsAlive: true } collector:
                Play("fx-pick", new ParticlePlay(collector.State.Position
                    + new float3(0f, 1f, 0f)));
                break;
            case Splashed splash: {
                // A splash tied to a character uses the full effect, and any other splash uses the
                // small one.
                bool reentry = splash.Character.IsValid;
                Play(reentry ? "fx-splash" : "fx-splash-small", new ParticlePlay(splash.Point) {
                    CountScale = Math.Clamp(splash.Speed / 8f, 0.5f, 2f),
                });
                break;
            }
            // Only hits that leave health play a chip. A breaking hit is left to PieceBroken,
            // which shatters the piece.
            case PieceDamaged hit when hit.HealthLeft > 0f && PieceAt(hit.Index) is var (piece, state)
                && piece is not null:
                Play("fx-chip", new ParticlePlay(hit.Point) {
                    Direction = SafeNormal(hit.Point - state.Position),
                    Tint = Tint(LevelEnvironment.Linear(piece.Box.Color)),
                });
                break;
            case PieceBroken broken when PieceAt(broken.Index) is var (piece, state) && piece is not null:
                Shatter(piece, state);
                break;
        }
    }

    /// <summary>
    /// The default value (default id, tick 0) never matches a valid shooter.
    /// </summary>
    private (NetId, uint) lastMuzzle;

    private void MuzzleFlash(Character shooter, string weaponId) {
        string id = "fx-muzzle-" + weaponId;
        var weapon = WeaponDefinition.Get(weaponId);
        float4 tint = Tint(weapon.Color, 1.5f);
        float3 aim = shooter.AimDirection;

        LocalPlayer? owner = game.PlayerFor(shooter.Id);
        Play(id, new ParticlePlay(shooter.WeaponHoldPoint + aim * (weapon.Size.Z * 0.5f)) {
            Direction = aim, Tint = tint, Velocity = shooter.State.Velocity,
            HiddenBits = owner is not null ? ViewLayers.Body(owner.Slot) : 0,
        });

        // And a smaller flash at the first-person muzzle for a local player in first person.
        if (owner is not null && owner.FirstPerson) {
            // This second flash is hidden from the first-person layer of that slot.
            Play(id, new ParticlePlay(owner.FirstPersonMuzzle) {
                Direction = aim, Tint = tint, Scale = 0.3f, CountScale = 0.5f,
                Velocity = shooter.State.Velocity,
                HiddenBits = ViewLayers.FirstPerson(owner.Slot),
            });
        }
    }

    private (LevelPiece?, LevelPieceState?) PieceAt(int index) {
        LevelDefinition? level = Sim.Levels.Level;
        // The index is range-checked before Pieces[index] is read. A missing level, a bad index or
        // no piece state all yield (null, null).
        return level is not null && index >= 0 && index < level.Pieces.Count
            && Sim.Pieces.Get(index) is { } state
            ? (level.Pieces[index], state)
            : (null, null);
    }

    /// <summary>A crate shatters into a 2m grid of chunks, each chip in the crate's own material
    /// colour. The grid is capped - a whole arena breaking at once can't be allowed to emit
    /// thousands of chips.</summary>
    private void Shatter(LevelPiece piece, LevelPieceState state) {
        // Each axis gets between 1 and 6 steps, so one piece plays at most 6 * 6 * 6 = 216
        // effects, however large it is.
        static int Steps(float length) => Math.Clamp((int)MathF.Round(length / 2f), 1, 6);
        float3 size = piece.Box.Size;
        int xs = Steps(size.X), ys = Steps(size.Y), zs = Steps(size.Z);
        // The number of chunks, and of Play calls, for this piece.
        int total = xs * ys * zs;
        // This is the chunk volume divided by 3, kept within 0.35..1. The 5 x 2 x 3 box gives 30 /
        // 4 / 3 = 2.5, clamped to 1, while a 1m cube gives 1 / 1 / 3 = 0.33, raised to 0.35.
        float scale = Math.Clamp(size.X * size.Y * size.Z / total / 3f, 0.35f, 1f);
        string id = "fx-break-" + GameSounds.MaterialName(piece);
        float4 tint = Tint(LevelEnvironment.Linear(piece.Box.Color));
        for (int x = 0; x < xs; x++)
            for (int y = 0; y < ys; y++)
            for (int z = 0; z < zs; z++) {
                // Chunk centres sit in the middle of each grid cell, measured from the box centre.
                // For a 5 x 2 x 3 box the grid is 2 x 1 x 2 (MathF.Round rounds 2.5 and 1.5 to the
                // even 2). That puts the x centres at (0.25 - 0.5) * 5 = -1.25 and +1.25, which
                // are then rotated with the piece.
                float3 local = (new float3((x + 0.5f) / xs, (y + 0.5f) / ys, (z + 0.5f) / zs) - 0.5f)
                    * size;
                Play(id, new ParticlePlay(state.Position + float3.Transform(local, state.Rotation)) {
                    Tint = tint, CountScale = scale,
                });
            }
    }

    // Water boxes (and sinking pieces) extend below their surface: splash at the surface above the body.
    private float3 SurfaceAbove(float3 p) {
        LevelWater? water = Sim.Levels.Level?.WaterUnder(p.X, p.Y, p.Z);
        // Only Y is replaced. X and Z stay at the body, and the surface height is read at the
        // current simulation time.
        return water is null ? p : p with { Y = water.SurfaceAt(p.X, p.Z, Sim.Time) };
    }

    private int explosionsThisTick;
    private uint explosionTick;
    private bool wasRunning;

    /// <summary>The tint for a projectile's impact effects, by its weapon - white once the
    /// projectile is gone.</summary>
    private float4 WeaponTint(NetId projectile)
        => Sim.Registry.Get(projectile) is ProjectileState state
            ? Tint(WeaponDefinition.Get(state.WeaponId).Color, 1.5f)
            : float4.One;

    private static float3 SafeNormal(float3 n)
        => n.LengthSquared() > 1e-6f ? float3.Normalize(n) : float3.UnitY;

    // Trails and ambient streams last only while the game runs; stopping clears them.
    public override void Update(float dt) {
        base.Update(dt);
        // A headless run has no particle system, so nothing below runs.
        if (Sim is null || Particles is null) return;
        if (showcase) UpdateShowcase(dt);
        // The showcase above still updates while the game is stopped. Only trails, ambient streams
        // and bubbles wait for it to run.
        if (!game.IsRunning) {
            // Clearing happens only on the running-to-stopped transition, not on every idle frame.
            if (wasRunning) {
                Particles.Clear();
                trails.Clear();
                ambient.Clear();
            }
            wasRunning = false;
            return;
        }
        wasRunning = true;
        motion.Update(Sim.Characters, dt);
        // The peak is sampled once per running frame, so a burst that rises and dies within one
        // frame is not counted.
        PeakParticles = Math.Max(PeakParticles, Particles.Count);
        UpdateTrails(dt);
        UpdateAmbient(dt);
        UpdateBubbles(dt);
    }

    private void UpdateTrails(float dt) {
        if (!ScnModLoader.LoadComplete) return;
        // Close to a local shooter's own view, the trail is hidden from that shooter's body layer.
        seen.Clear();
        foreach (ProjectileState state in Sim.Registry.OfType<ProjectileState>()) {
            seen.Add(state.Id);
            if (!trails.TryGetValue(state.Id, out ParticleTrail? trail)) {
                ParticleEffect? effect = ParticleEffects.Get("fx-trail-" + state.WeaponId);
                // Nothing is stored for such a projectile, so its lookup repeats every frame and
                // is not added to the missing list.
                if (effect is null) continue; // a mod weapon without an effect leaves no trail
                trails[state.Id] = trail = new(effect);
            }
            uint hiddenFromMe = 0;
            if (game.PlayerFor(state.Shooter) is { } owner
                && (state.Position - owner.ViewPosition).Length() < ownTrailClearance) {
                hiddenFromMe = ViewLayers.Body(owner.Slot);
            }
            trail.Advance(Particles, Rng, new ParticlePlay(state.Position) {
                Velocity = state.Velocity,
                Direction = SafeNormal(-state.Velocity),
                Tint = Tint(WeaponDefinition.Get(state.WeaponId).Color, 1.5f),
                HiddenBits = hiddenFromMe,
            }, dt);
        }
        // Keys are gathered into stale first and removed afterwards, because removing from trails
        // while enumerating its Keys would throw. stale is emptied each frame so ids do not carry
        // over.
        foreach (NetId id in trails.Keys)
            if (!seen.Contains(id)) stale.Add(id);
        foreach (NetId id in stale) trails.Remove(id);
        stale.Clear();
    }

    // Deep, narrow water gets bubbles rising from the bottom.
    private void UpdateBubbles(float dt) {
        if (!ScnModLoader.LoadComplete) return;
        LevelDefinition? level = Sim.Levels.Level;
        if (level is null) return;
        foreach (LevelWater water in level.Water) {
            if (water.Size.Y < 3.5f) continue;
            if (MathF.Max(water.Size.X, water.Size.Z) > 4f) continue;
            // A pool plays with probability dt * 10 per frame, which is about ten a second at any
            // frame rate. Once dt reaches 0.1, it plays every frame.
            if (Rng.NextDouble() > dt * 10f) continue; // a handful a second per pool, at most
            float3 spot = new(float.Lerp(water.Min.X, water.Max.X, (float)Rng.NextDouble()),
                water.Min.Y + 0.3f, float.Lerp(water.Min.Z, water.Max.Z, (float)Rng.NextDouble()));
            Play("fx-bubbles", new ParticlePlay(spot) { Scale = 1f, CountScale = 1f });
        }
    }

    private void UpdateAmbient(float dt) {
        if (!ScnModLoader.LoadComplete) return;
        ParticleEffect? dust = ParticleEffects.Get("fx-ambient");
        if (dust is null) return;
        // Ambient dust drifts around each local player.
        foreach (LocalPlayer player in game.Players) {
            if (!ambient.TryGetValue(player.Slot, out ParticleTrail? stream))
                ambient[player.Slot] = stream = new(dust);
            // Each local player slot keeps its own stream, created on first use and advanced at
            // that player's view position.
            stream.Advance(Particles!, Rng, new ParticlePlay(player.ViewPosition), dt);
        }
    }

    // The showcase: every one-shot effect in two rows in front of the camera, and every stream
    // orbiting above them - the way a map or mod author tunes a specific effect's look.
    private void UpdateShowcase(float dt) {
        if (!ScnModLoader.LoadComplete) return;
        showcaseTime += dt;
        CameraState cam = View.GetCameraState();
        float3 at = VectorMath.AsFloat3(cam.l2w.W.XYZ), fwd = VectorMath.AsFloat3(cam.Fwd),
            right = VectorMath.AsFloat3(cam.l2w.X.XYZ), up = VectorMath.AsFloat3(cam.Up);
        var all = ModLoader.GetAll<ParticleEffect>().OrderBy(e => e.Id).ToList();
        // Both lists are rebuilt from the library every frame, ordered by id, so rows stay stable
        // while mods are unchanged.
        var oneShots = all.Where(e => !e.Streams).ToList();
        // Ambient dust is left out of the showcase because it already follows each local player.
        var streams = all.Where(e => e.Streams && e.Id != "fx-ambient").ToList();
        // Restart the one-shots every couple of seconds.
        showcaseTimer -= dt;
        if (showcaseTimer <= 0f) {
            showcaseTimer = 2.2f;
            if (!showcaseShown) {
                showcaseShown = true;
                Log.Info($"Effects: showcase of {oneShots.Count} one-shot effects and {streams.Count} streams");
            }
            // This is half the count, rounded up, and it is the length of the top row. With 7
            // one-shots it is 4: indices 0..3 go to row 0 and 4..6 to row 1.
            int firstRank = (oneShots.Count + 1) / 2;
            for (int i = 0; i < oneShots.Count; i++) {
                int rank = i / firstRank;
                // This centres each row on the camera. With firstRank 4, across runs -1.5, -0.5,
                // 0.5, 1.5, and at 2.6m spacing the row spans -3.9m..3.9m.
                float across = i % firstRank - (firstRank - 1) / 2f;
                float3 spot = at + fwd * 14f + right * (across * 2.6f) + up * (rank == 0 ? 1.2f : -2.2f);
                // Muzzle effects point sideways so their direction reads across the screen; the
                // rest point up.
                float3 dir = oneShots[i].Id.StartsWith("fx-muzzle-") ? right : float3.UnitY;
                ParticleEffects.Play(oneShots[i].Id, new ParticlePlay(spot) { Direction = dir, Tint = Tint(ShowcaseTint, 1.5f) });
            }
        }
        // Each stream orbits a point a little way in front of the camera.
        for (int i = 0; i < streams.Count; i++) {
            if (!showcaseTrails.TryGetValue(streams[i].Id, out ParticleTrail? trail))
                showcaseTrails[streams[i].Id] = trail = new(streams[i]);
            // Adjacent streams are offset by half a turn, and each circles at 3 rad/s.
            float a = showcaseTime * 3f + i * MathF.PI;
            float3 spot = at + fwd * 14f + up * 4.5f + right * ((i - (streams.Count - 1) / 2f) * 5f)
                + (right * MathF.Cos(a) + up * MathF.Sin(a)) * 1.5f;
            // This is the time derivative of the 1.5m circle offset above: 1.5 * 3 = 4.5, with
            // (cos, sin) turning into (-sin, cos). The trail therefore moves along its path.
            float3 vel = (-right * MathF.Sin(a) + up * MathF.Cos(a)) * 4.5f;
            trail.Advance(Particles!, Rng, new ParticlePlay(spot) { Velocity = vel, Tint = Tint(ShowcaseTint, 1.5f) }, dt);
        }
    }

    // The debug panel's Effects tab: stats, the showcase, one effect on demand, missing ids.
    public bool showcase;

    private void DrawImGui() {
        ImGui.Text($"Particles: {Particles?.Count ?? 0} live, {App.Instance.ParticleRdr?.DrawCount ?? 0} drawn (of {Particles?.Capacity ?? 0})");
        ImGui.Checkbox("Showcase every effect", ref showcase);
        if (ImGui.Button("Clear")) Particles?.Clear();

        ImGui.Separator();
        if (!ScnModLoader.LoadComplete) return; // mods are still parsing
        // Only one-shot effects can be picked here, because streams need to be advanced every
        // frame.
        foreach (ParticleEffect effect in ModLoader.GetAll<ParticleEffect>().Where(e => !e.Streams).OrderBy(e => e.Id)) {
            if (ImGui.RadioButton(effect.Id, debugEffect == effect.Id)) debugEffect = effect.Id;
        }
        if (ImGui.Button("Play in front of the camera")) {
            CameraState cam = View.GetCameraState();
            ParticleEffects.Play(debugEffect, new ParticlePlay(VectorMath.AsFloat3(cam.l2w.W.XYZ) + VectorMath.AsFloat3(cam.Fwd) * 6f) {
                Direction = float3.UnitY, Tint = Tint(ShowcaseTint, 1.5f),
            });
        }
        if (Missing.Count > 0)
            ImGui.TextColored(new float4(1f, 0.5f, 0.3f, 1f), $"Missing: {string.Join(", ", Missing)}");
    }

    private float showcaseTimer, showcaseTime;
    private bool showcaseShown;
    private string debugEffect = "fx-explosion";
    private Dictionary<string, ParticleTrail> showcaseTrails = new();

    private static readonly float3 ShowcaseTint = new(0.15f, 0.45f, 0.9f);
}
