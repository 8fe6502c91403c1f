using Ellatix.Numerics;
using Spheres;
using Spheres.Gameplay.Levels;

namespace Spheres.Gameplay;

/// <summary>
/// A projectile was fired by a shooter.
/// </summary>
public sealed record ProjectileFired(
    uint Tick,
    [NetVar] NetId Projectile,
    [NetVar] NetId Shooter,
    [NetVar] string WeaponId) : GameEvent(Tick);

/// <summary>
/// A projectile hit a target at a point with a surface normal.
/// </summary>
public sealed record ProjectileHit(
    uint Tick,
    [NetVar] NetId Projectile,
    [NetVar] NetId Shooter,
    [NetVar] NetId Target,
    [NetVar] float3 Point,
    [NetVar] float3 Normal) : GameEvent(Tick);

/// <summary>
/// A projectile expired.
/// </summary>
public sealed record ProjectileExpired(
    uint Tick,
    [NetVar] NetId Projectile) : GameEvent(Tick);

/// <summary>
/// A character took damage.
/// </summary>
public sealed record CharacterDamaged(
    uint Tick,
    [NetVar] NetId Target,
    [NetVar] NetId Attacker,
    [NetVar] float Amount,
    [NetVar] float HealthAfter,
    [NetVar] bool Critical = false) : GameEvent(Tick);

/// <summary>
/// A character died.
/// </summary>
public sealed record CharacterDied(
    uint Tick,
    [NetVar] NetId Victim,
    [NetVar] NetId Killer) : GameEvent(Tick);

/// <summary>
/// The level advanced to a new phase.
/// </summary>
public sealed record LevelPhaseChanged(
    uint Tick,
    [NetVar] LevelPhase Phase,
    [NetVar] string LevelId) : GameEvent(Tick);
