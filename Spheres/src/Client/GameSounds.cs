using System;
using System.Collections.Generic;
using Ellatix.Numerics;
using valdetor.Audio;
using Valdetor;
using ValdetorEnv;
using Spheres.Gameplay;
using Spheres.Gameplay.Levels;

namespace Spheres.Client;

/// <summary>World audio: turns the client's own view of the fight into sounds.
/// Everything happens here, on presentation, from simulation events and state
/// transitions: shooting, impacts, explosions, footsteps, swimming, abilities,
/// damage, pickups, equips, modifiers, deaths, kills, round and match outcomes,
/// splashes and chipped terrain, plus the music that goes with the moment. The
/// simulation never knows an ear exists.
///
/// A world sound is heard from the nearest local viewpoint and falls off with
/// distance. What happens to our own character is heard flat.</summary>
public class GameSounds : SubNode<ScnEnv>
{
    public ScnLocalGame game;

    /// <summary>How quickly world sounds fade with distance.</summary>
    public float rolloff = 0.6f;

    /// <summary>Turns sim positions into steps, strides, swims, jumps and landings.
    /// The engine never reports any of these.</summary>
    private readonly MotionTracker motion = new();

    /// <summary>Last known position of every character, so despawn and death
    /// sounds still have somewhere to come from.</summary>
    private readonly Dictionary<NetId, float3> lastPositions = [];

    /// <summary>The last shot heard, so several pellets fired in one tick are one
    /// bang.</summary>
    private (NetId Shooter, uint Tick) lastShot;
    private uint explosionTick;
    private int explosionsThisTick;

    private uint lastOfferTick = uint.MaxValue;

    private string? musicId;

    private GameSimulation Sim => GameSimulation.Instance;

    private static GameAudio? Audio => SoundRegistry.Audio;

    public override void Build()
    {
        base.Build();

        Sim.EventRaised += OnGameEvent;
        // Under water deeper than a tenth a step is a small splash. Footstep volume scales with
        // speed: 3.5 units a second gives 0.5, 7 or more gives full.
        motion.Stepped += (c, feet, speed) =>
        {
            if (c.State.Submerged > 0.1f) Play("snd-splash-small", feet, 0.35f);
            else Play("snd-footstep", feet, Math.Clamp(speed / 7f, 0.5f, 1f));
        };
        motion.Swam += (c, feet) => Play("snd-swim", SurfaceAbove(feet), 1f);
        motion.Jumped += (c, feet) => Play("snd-jump", feet, 1f);
        // Landing volume follows the fall speed: 6 gives 0.5, anything under 4.8 is floored at
        // 0.4, 12 and above is full.
        motion.Landed += (c, feet, fall) => Play("snd-land", feet, Math.Clamp(fall / 12f, 0.4f, 1f));

        if (Audio is not null)
        {
            Audio.RolloffFactor = rolloff;
            // Set only when the engine exists, so a session without a sound device never installs
            // a provider.
            GameAudio.CameraProvider = View.GetCamera;
        }

        // Called even without audio; Apply returns early in that case.
        AudioSettings.Apply();
    }

    public override void Clear()
    {
        // Unsubscribes so this node stops hearing the simulation after it is cleared.
        if (Sim is not null) Sim.EventRaised -= OnGameEvent;
        MusicPlayer.Stop(immediate: false);
        base.Clear();
    }

    /// <summary>Play one of the defined sounds at a place in the world.</summary>
    public void Play(string soundId, float3 position, float volume = 1f)
    {
        GameAudio? audio = Audio;
        // An unknown id is skipped quietly after one warning, so content with a sound missing
        // still plays.
        if (audio is null || !IsDefined(soundId)) return;

        Camera? near = NearestCamera(position);
        var spatial = SpatialAudio.FromWorldPos(
            new double3(position.X, position.Y, position.Z), near, default);
        audio.PlaySound(new SoundEvent { SoundId = soundId }, spatial, volume);
        // Counts only sounds actually handed to the engine.
        Played++;
    }

    /// <summary>Play one of the defined sounds flat, for things that happen to
    /// us rather than anywhere.</summary>
    public static void Play2D(string soundId, float volume = 1f)
    {
        GameAudio? audio = Audio;
        if (audio is null || !IsDefined(soundId)) return;
        audio.PlaySound(new SoundEvent { SoundId = soundId }, default, volume);
        Played++;
    }

    /// <summary>How many sounds have gone out this session.</summary>
    public static int Played { get; private set; }

    /// <summary>State the audio is in, as one line.</summary>
    public static string AudioReport()
    {
        GameAudio? audio = Audio;
        if (audio is null) return "audio: no sound device";
        return "audio: " + audio.Device.Specifier + ", " + Played + " sounds played, " +
            audio.BusyVoices + "/" + audio.TotalVoices + " voices busy, " +
            "music " + (MusicPlayer.CurrentChannel?.Sound?.Id ?? "none") +
            ", missing sounds [" + string.Join(", ", missing) + "] (expect none missing)";
    }

    /// <summary>Sounds the content folder does not define, each warned about
    /// once.</summary>
    private static readonly HashSet<string> missing = [];

    private static bool IsDefined(string soundId)
    {
        // Before content has loaded, every lookup fails; returning here keeps early ids out of the
        // missing set.
        if (!ScnModLoader.LoadComplete) return false;
        if (SoundRegistry.LookupBehavior?.Invoke(soundId) is not null) return true;
        // The set keeps each warning to one per id for the whole process, since it is static.
        if (missing.Add(soundId))
            Log.Warning("Sounds: no sound '" + soundId + "' (Content/Audio/Sounds.xml)");
        return false;
    }

    /// <summary>Whose ears are nearest this place: the local viewpoint a sound is
    /// heard from. Falls back to the view's camera.</summary>
    private Camera? NearestCamera(float3 position)
    {
        Camera? best = null;
        float bestDist = float.MaxValue;
        foreach (LocalPlayer player in game.Players)
        {
            if (player.Camera is null) continue;
            // Squared distance is enough to compare, so no square root is taken.
            float d = (player.ViewPosition - position).LengthSquared();
            if (d < bestDist) { bestDist = d; best = player.Camera; }
        }
        // With no player camera at all, the sound is placed from the view's camera instead.
        return best ?? View.GetCamera();
    }

    /// <summary>
    /// An invalid id is never local, even if some player slot holds the same value.
    /// </summary>
    private bool IsLocal(NetId id) => id.IsValid && game.PlayerFor(id) is not null;

    private LevelPiece? PieceOf(int index)
    {
        LevelDefinition? level = Sim.Levels.Level;
        // An index outside the level's pieces gives null rather than throwing.
        if (level is null || index < 0 || index >= level.Pieces.Count) return null;
        return level.Pieces[index];
    }

    public static string MaterialName(LevelPiece piece) => piece.Material.ToString().ToLowerInvariant();

    /// <summary>The waterline of the body of water under a point, so a swim sound
    /// comes off the surface rather than from whatever platform is overhead.</summary>
    private float3 SurfaceAbove(float3 p)
    {
        LevelWater? water = Sim.Levels.Level?.WaterUnder(p.X, p.Y, p.Z);
        if (water is null) return p;
        // The swim sound's height comes from the water surface at the current sim time, so waves
        // move it.
        return p with { Y = water.SurfaceAt(p.X, p.Z, Sim.Time) };
    }

    /// <summary>Where a character is, living or gone, or null if never seen.</summary>
    private float3? PositionOf(NetId id)
    {
        Character? c = Sim.GetCharacter(id);
        // A character no longer in the simulation is placed at its last recorded position; one
        // never recorded gives null.
        if (c is null) return lastPositions.TryGetValue(id, out float3 p) ? p : null;
        return c.State.Position;
    }

    private void OnGameEvent(GameEvent e)
    {
        // Events while the match is not running make no sound.
        if (Audio is null || !game.IsRunning) return;

        switch (e)
        {
            case ProjectileFired shot:
                // Several pellets from one shooter in one tick share a key, so only the first
                // plays.
                if (lastShot == (shot.Shooter, shot.Tick)) break;
                lastShot = (shot.Shooter, shot.Tick);
                if (Sim.GetCharacter(shot.Shooter) is { } shooter)
                    Play("snd-fire-" + shot.WeaponId, shooter.WeaponHoldPoint);
                break;

            case ProjectileHit hit:
                Play(hit.Target.IsValid && Sim.GetCharacter(hit.Target) is not null
                        ? "snd-impact-body" : "snd-impact",
                    hit.Point, 1f);
                break;

            case ProjectileBounced bounce:
                Play("snd-bounce", bounce.Point, 1f);
                break;

            case Exploded explosion:
                // A cluster of charges settling at once is one crash, not many.
                explosionsThisTick = explosionTick == explosion.Tick ? explosionsThisTick + 1 : 1;
                explosionTick = explosion.Tick;
                if (explosionsThisTick > 3) break;
                Play("snd-explosion", explosion.Position, explosionsThisTick == 1 ? 1f : 0.7f);
                break;

            case BlockStarted blocked:
                if (Sim.GetCharacter(blocked.Character) is { } blocker)
                {
                    Play("snd-jump-pad", blocker.State.Position, 0.6f);
                    if (blocked.Hits > 0) Play("snd-impact-body", blocker.WeaponHoldPoint);
                }
                break;

            case DamageBlocked drowned when Sim.GetCharacter(drowned.Character) is { } b:
                Play("snd-bounce", b.State.Position + new float3(0, 1f, 0), 1f);
                break;

            case CharacterDamaged hurt:
                // Self-damage gives no hit marker.
                if (IsLocal(hurt.Attacker) && hurt.Target != hurt.Attacker)
                    Play2D(hurt.Critical ? "snd-hitmarker-crit" : "snd-hitmarker");
                if (IsLocal(hurt.Target))
                    Play2D("snd-hurt");
                break;

            case CharacterDied died:
                if (PositionOf(died.Victim) is { } at)
                    Play("snd-death", at + new float3(0, 1f, 0));
                // Killing yourself plays no kill sound.
                if (IsLocal(died.Killer) && died.Killer != died.Victim)
                    Play2D("snd-kill");
                break;

            case CharacterSpawned spawned:
                Play("snd-spawn", spawned.Position + new float3(0, 1f, 0), 0.8f);
                // Forgetting the mover keeps the spawn height change from reading as a jump or
                // landing.
                motion.Reset(spawned.Character);
                break;

            // Heals under one point make no sound.
            case CharacterHealed healed when healed.Amount >= 1f:
                if (PositionOf(healed.Character) is { } hp)
                    Play("snd-heal", hp + new float3(0, 1f, 0), 0.7f);
                break;

            case JumpPadLaunched launch:
                Play("snd-jump-pad", launch.Pad);
                // Marks the rise from the pad so the tracker does not also report a jump.
                motion.Launched(launch.Character);
                break;

            case WeaponEquipped equipped:
                // A dead character equipping makes no sound.
                if (Sim.GetCharacter(equipped.Character) is { IsAlive: true } wielder)
                    Play("snd-equip", wielder.WeaponHoldPoint, 0.8f);
                break;

            case ModifiersOffered offered:
                // Several offers in one tick chime once.
                if (!IsLocal(offered.Character) || lastOfferTick == offered.Tick) break;
                lastOfferTick = offered.Tick;
                Play2D("snd-modifier-offer");
                break;

            case ModifierAdded added when added.Picked && IsLocal(added.Character):
                Play2D("snd-modifier-pick");
                break;

            case RoundStarted started:
                Play2D("snd-round-start");
                if (started.SuddenDeath) Play2D("snd-sudden-death");
                break;

            case RoundEnded ended:
                // When the round also decides the match, MatchEnded plays the sound.
                if (!Sim.Match.State.MatchWinner.IsValid)
                    Play2D(IsLocal(ended.Winner) ? "snd-round-win" : "snd-round-lose");
                break;

            case MatchEnded ended:
                // Losing a match plays the round-lose sound.
                Play2D(IsLocal(ended.Winner) ? "snd-match-win" : "snd-round-lose");
                break;

            case Splashed splash:
                // A splash with no valid character is the small one. Volume follows speed: 5 gives
                // 0.5, below 4 floors at 0.4, 10 or more is full.
                Play(splash.Character.IsValid ? "snd-splash" : "snd-splash-small",
                    splash.Point, Math.Clamp(splash.Speed / 10f, 0.4f, 1f));
                break;

            // A hit that leaves no health left is skipped here; the break event plays instead.
            case PieceDamaged chipped when chipped.HealthLeft > 0f:
                if (PieceOf(chipped.Index) is { } here)
                    Play("snd-chip-" + MaterialName(here), chipped.Point);
                break;

            case PieceBroken broke:
                // Plays only when both the level piece and its live rubble entry exist.
                if (PieceOf(broke.Index) is { } gone && Sim.Pieces.Get(broke.Index) is { } rubble)
                    Play("snd-break-" + MaterialName(gone), rubble.Position);
                break;
        }
    }

    public override void Update(float dt)
    {
        base.Update(dt);
        if (Audio is null || Sim is null) return;

        // Music is updated before the running check, so the menu track plays outside a match.
        UpdateMusic();

        if (!game.IsRunning) return;

        // Positions are stored before the tracker runs, so a character that later despawns can
        // still be placed.
        foreach (Character c in Sim.Characters)
            lastPositions[c.Id] = c.State.Position;
        motion.Update(Sim.Characters, dt);
    }

    private void UpdateMusic()
    {
        if (!ScnModLoader.LoadComplete) return;
        string wanted = game.IsRunning ? "music-match" : "music-menu";
        if (wanted == musicId) return;

        // Music is not spatial: the channel is played flat and handed to the
        // music player.
        Audio!.PlaySound(new SoundEvent { SoundId = wanted }, default,
            out IChannel? channel, 0f, false);
        // If the engine gives no channel, musicId stays unchanged and the request is tried again
        // next frame.
        if (channel is null)
            return;

        musicId = wanted;
        // The track is handed over with 1.5 passed as the crossfade.
        MusicPlayer.SetTrack(channel, 1.5f);
    }
}
