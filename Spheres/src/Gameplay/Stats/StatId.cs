namespace Spheres.Gameplay.Stats;

/// <summary>
/// Every stat a character or weapon can end up with.
/// </summary>
public enum StatId : byte
{
	/// <summary>
	/// The byte values follow declaration order, so new stats go at the end to keep existing values
	/// stable.
	/// </summary>
	MaxHealth,
	MoveSpeed,
	JumpSpeed,
	AirJumps,
	DamageTaken,
	HealthRegen,
	Damage,
	FireRate,
	ProjectileSpeed,
	ProjectileRadius,
	ProjectileGravity,
	ProjectileLifetime,
	ProjectileCount,
	Spread,
	Bounces,
	Inaccuracy,
	CritMultiplier,
	BlockDuration,
	BlockCooldown,
	BlockDamage,
	BlockRange,
	BlockArc,
	BlockKnockback,
	BlastDamageTaken,
}
