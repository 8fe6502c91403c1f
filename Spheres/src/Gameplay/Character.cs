using System;
using System.Collections.Generic;
using System.Linq;

using Spheres.Gameplay.Modifiers;
using Spheres.Gameplay.Stats;
using Spheres.Physics;


namespace Spheres.Gameplay;

using Ellatix.Numerics;

/// <summary>Gameplay view of a <see cref="CharacterState"/>: its definition, its weapon, and the stats
/// and per-shot behaviours derived from the weapon and the body's modifiers, recomputed whenever
/// the modifier list or the weapon changes.</summary>
public sealed class Character
{
    public readonly CharacterState State;

    /// <summary>The body's <c>&lt;Character&gt;</c> definition: model, collider, eye height and hold-point offset.</summary>
    public readonly CharacterDefinition Definition;

    /// <summary>The body's physics collider, if one has been created.</summary>
    internal CharacterCollider? Collider;
    /// <summary>The body position at the previous fixed step, for interpolating draws between
    /// fixed steps.</summary>
    public float3 PreviousPosition;

    /// <summary>
    /// About 85 degrees in radians, which keeps pitch short of straight up or down.
    /// </summary>
    public const float MaxPitch = 1.4835298f;

    string[]? derivedFromModifiers;
    string? derivedFromWeapon;
    StatSheet? stats;
    List<OwnedModifier> owned = [];
    List<(BehaviourEffect Behaviour, int Stacks)> behaviours = [];

    internal Character(CharacterState state)
    {
        State = state;
        Definition = CharacterDefinition.Get(state.DefinitionId);
    }

    public NetId Id => State.Id;
    public string Name => State.Name;

    public WeaponDefinition Weapon => WeaponDefinition.Get(State.WeaponId);

    /// <summary>The character, weapon and modifier layers stacked (<see cref="StatSheet"/>). Read this, not
    /// <c>Definition.Stats</c>; it's recomputed only when the modifier list or the weapon changes.</summary>
    public StatSheet Stats
    {
        get { Derive(); return stats!; }
    }

    /// <summary>The owned modifiers built from <see cref="CharacterState.Modifiers"/>.</summary>
    public IReadOnlyList<OwnedModifier> Modifiers
    {
        get { Derive(); return owned; }
    }

    /// <summary>The weapon's per-shot effects with the modifiers' effects combined in, each with its
    /// stack count (see <see cref="CombineBehaviours"/>).</summary>
    public IReadOnlyList<(BehaviourEffect Behaviour, int Stacks)> Behaviours
    {
        get { Derive(); return behaviours; }
    }

    /// <summary><see cref="CharacterState.Modifiers"/> may repeat an id; this counts the entries.</summary>
    public int ModifierCount => State.Modifiers.Length;

    void Derive()
    {
        // The cache is keyed on array reference, not contents, so a new Modifiers array always
        // triggers a rebuild, while an in-place edit to the same array is not seen. The stats null
        // check forces the first derive even when both keys start null.
        if (derivedFromModifiers == State.Modifiers && derivedFromWeapon == State.WeaponId && stats is not null)
            return;
        // The keys are stored before rebuilding, so if a lookup below throws, the next read
        // returns early and leaves stats as they were.
        derivedFromModifiers = State.Modifiers;
        derivedFromWeapon = State.WeaponId;
        var weapon = Weapon;
        owned = OwnedModifiers.FromIds(State.Modifiers, ModifierDefinition.Get);
        stats = StatSheet.Build(StatCatalog.Loaded, Definition.Stats, weapon.Stats, owned, State.WeaponId, weapon.Affinities);
        behaviours = CombineBehaviours(weapon.Behaviours, owned, State.WeaponId);
    }

    /// <summary>The weapon's own effects, one stack each, plus every modifier effect in
    /// <paramref name="owned"/> that applies to <paramref name="weaponId"/>. A modifier effect of the
    /// same type as one of the weapon's adds its stacks to that one; any other is appended with the
    /// modifier's stacks. The result is ordered by priority, then by source modifier id, then by
    /// position within its source.</summary>
    public static List<(BehaviourEffect Behaviour, int Stacks)> CombineBehaviours(
        IEnumerable<BehaviourEffect> traits, IEnumerable<OwnedModifier> owned, string weaponId)
    {
        // Weapon effects carry an empty source, which sorts before every modifier id under ordinal
        // comparison, so within one priority the weapon's own effects come first.
        var providers = traits
            .Select((b, i) => (Behaviour: b, Stacks: 1, Source: "", Index: i))
            .ToList();
        var appending = new List<(BehaviourEffect Behaviour, int Stacks, string Source, int Index)>();

        foreach (var modifier in owned)
            foreach (var (behaviour, index) in modifier.Definition.Behaviours.Select((b, i) => (b, i)))
            {
                if (!behaviour.AppliesTo(weaponId)) continue;
                // Matching is by exact runtime type, so a subclass of a weapon effect's type is
                // appended rather than merged. Only the weapon's effects are searched, so two
                // modifiers with the same appended type stay as separate entries.
                var prior = providers.FindIndex(t => t.Behaviour.GetType() == behaviour.GetType());
                if (prior >= 0)
                    // The weapon's own effect is what this gun produces, so a modifier's like of it
                    // merges into that: the stacks add.
                    providers[prior] = providers[prior] with { Stacks = providers[prior].Stacks + modifier.Stacks };
                else appending.Add((behaviour, modifier.Stacks, modifier.Definition.Id, index));
            }

        return providers
            .Concat(appending)
            .OrderBy(x => x.Behaviour.Priority)
            .ThenBy(x => x.Source, StringComparer.Ordinal) // independent of which mod loaded first
            .ThenBy(x => x.Index)
            .Select(x => (x.Behaviour, x.Stacks))
            .ToList();
    }

    /// <summary>The stacks of the combined behaviour of <paramref name="kind"/>, modifiers included;
    /// 0 if the weapon itself has no behaviour of that kind.</summary>
    public int TraitStacks(Type kind)
    {
        // The weapon check comes first because an appended modifier effect of this kind would
        // otherwise report its stacks even though the weapon lacks it.
        if (!Weapon.Behaviours.Any(b => b.GetType() == kind))
            return 0;
        // A missing match gives the default tuple, so the result would be 0.
        return Behaviours.FirstOrDefault(x => x.Behaviour.GetType() == kind).Stacks;
    }

    public bool IsSpawned => State.Spawned;
    public bool IsAlive => State.Spawned && State.Health > 0f;

    /// <summary>Whether the body is blocking: its <see cref="CharacterState.BlockTime"/> is above zero.</summary>
    public bool IsBlocking => State.BlockTime > 0f;

    /// <summary>The body's Jolt body id from its collider; null while it has none.</summary>
    public uint? PhysicsBodyId => Collider?.BodyId;

    /// <summary>
    /// Yaw 0 faces +Z and a quarter turn faces +X, the same convention as Direction with zero
    /// pitch.
    /// </summary>
    public float3 Forward => new(MathF.Sin(State.Yaw), 0f, MathF.Cos(State.Yaw));

    /// <summary>Where the body's weapon sits: its <see cref="CharacterDefinition.WeaponHoldOffset"/>,
    /// rotated by the body's yaw, added to its position.</summary>
    public float3 WeaponHoldPoint => LocalToWorld(Definition.WeaponHoldOffset);

    /// <summary>A world position from a body-local one: X along the body's right, Y up, Z along
    /// <see cref="Forward"/>, using the body's yaw only.</summary>
    public float3 LocalToWorld(float3 local)
    {
        var forward = Forward;
        // The forward vector rotated a quarter turn in the horizontal plane. For yaw 0, forward is
        // (0,0,1) and right is (-1,0,0).
        var right = new float3(-forward.Z, 0f, forward.X);
        return State.Position + right * local.X + new float3(0f, local.Y, 0f) + forward * local.Z;
    }

    /// <summary>The body's position drawn between its last two snapshots by <paramref name="alpha"/>
    /// (clamped), for rendering off the fixed tick.</summary>
    public float3 DrawPosition(float alpha) =>
        float3.Lerp(PreviousPosition, State.Position, Math.Clamp(alpha, 0f, 1f));

    /// <summary>Where this body's own camera would sit: at its position, <see cref="Definition"/>'s
    /// <c>EyeHeight</c> above it; <see cref="Direction"/> picks where that camera looks.</summary>
    public float3 Eye => State.Position + new float3(0f, Definition.EyeHeight, 0f);

    /// <summary>The unit aim vector a body with this yaw and pitch looks along ("+z" at zero, with
    /// yaw turning it toward +x, pitch lifting it toward +y).</summary>
    public static float3 Direction(float yaw, float pitch) => new(
        MathF.Sin(yaw) * MathF.Cos(pitch), MathF.Sin(pitch), MathF.Cos(yaw) * MathF.Cos(pitch));

    public float3 AimDirection => Direction(State.Yaw, State.Pitch);

    /// <summary>This body's aim spread, in radians: the <see cref="StatId.Inaccuracy"/> stat scaled by
    /// how <see cref="CharacterState.Focus"/>ed the body is, plus the weapon's moving penalty (scaled by
    /// horizontal speed relative to <see cref="StatId.MoveSpeed"/>), its airborne penalty when not
    /// grounded, and <see cref="CharacterState.Bloom"/>; never below zero.</summary>
    public float AimCone
    {
        get
        {
            var aim = Weapon.Aim;
            var body = State;
            var stats = Stats;
            // A Focus of 0 keeps the base Inaccuracy and 1 multiplies it by FocusInaccuracy. For
            // example, Inaccuracy 0.02 with FocusInaccuracy 0.5 at Focus 1 gives 0.01.
            var cone = stats[StatId.Inaccuracy] * (1f + (aim.FocusInaccuracy - 1f) * body.Focus);
            // The 0.1 floor avoids dividing by a zero or negative MoveSpeed. Vertical velocity is
            // ignored, so falling adds no moving penalty.
            var moving = new float2(body.Velocity.X, body.Velocity.Z).Length() / MathF.Max(0.1f, stats[StatId.MoveSpeed]);
            // The clamp caps the moving penalty at full strength once speed reaches MoveSpeed.
            // Half of MoveSpeed gives half of MovingInaccuracy.
            cone += aim.MovingInaccuracy * Math.Clamp(moving, 0f, 1f);
            if (!body.Grounded)
                cone += aim.AirborneInaccuracy;
            // The zero floor covers a negative Bloom or a FocusInaccuracy below zero.
            return MathF.Max(0f, cone + body.Bloom);
        }
    }

    /// <summary>One shot's muzzle origin and launch velocity from <see cref="Eye"/> along the body's
    /// yaw and pitch; see <see cref="LaunchFrom"/>.</summary>
    public (float3 Origin, float3 Velocity) MuzzleLaunch(float yawOffset = 0f, float2 stray = default) =>
        LaunchFrom(Eye, State.Yaw, State.Pitch, yawOffset, stray);

    /// <summary>A launch from <paramref name="eye"/>: the weapon's
    /// <see cref="WeaponDefinition.LaunchPitchDegrees"/> is added to <paramref name="pitch"/> (clamped to
    /// <see cref="MaxPitch"/>), <paramref name="yawOffset"/> to <paramref name="yaw"/>, and a nonzero
    /// <paramref name="stray"/> tilts the direction sideways and upward by its angles. The origin sits
    /// the weapon's muzzle distance along that direction; the speed is
    /// <c>Stats[StatId.ProjectileSpeed]</c>.</summary>
    public (float3 Origin, float3 Velocity) LaunchFrom(
        float3 eye, float yaw, float pitch, float yawOffset = 0f, float2 stray = default)
    {
        var weapon = Weapon;
        // The launch pitch is in degrees while pitch is in radians. The clamp applies after the
        // addition, so the launch offset cannot push the shot past MaxPitch.
        pitch = Math.Clamp(pitch + weapon.LaunchPitchDegrees * MathF.PI / 180f, -MaxPitch, MaxPitch);
        var direction = Direction(yaw + yawOffset, pitch);
        // Skipping the tilt at zero stray leaves the direction unchanged, and it also avoids
        // normalizing the cross product.
        if (stray is { X: not 0f } or { Y: not 0f })
        {
            // Tilt about a side axis perpendicular to the direction and world up, and the up axis
            // perpendicular to both.
            var side = float3.Normalize(float3.Cross(direction, float3.UnitY));
            var upAxis = float3.Cross(side, direction);
            // The tangent of each angle makes the tilt equal that angle. For example, stray.X =
            // 0.1 turns the shot 0.1 radians sideways before the result is normalized.
            direction = float3.Normalize(direction + side * MathF.Tan(stray.X) + upAxis * MathF.Tan(stray.Y));
        }
        // The velocity is a unit direction times ProjectileSpeed, so its length is exactly that
        // stat.
        return (eye + direction * weapon.MuzzleDistance, direction * Stats[StatId.ProjectileSpeed]);
    }
}
