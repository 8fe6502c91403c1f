/*
 * Declares immutable, value-compared event records for piece damage, piece breakage and splashes,
 * each passing its Tick to the GameEvent base.
 */
namespace Spheres.Gameplay;

using Ellatix.Numerics;

public sealed record PieceDamaged(uint Tick, NetId Piece, int Index, float3 Point, float Amount, float HealthLeft) : GameEvent(Tick);

public sealed record PieceBroken(uint Tick, NetId Piece, int Index, NetId Attacker) : GameEvent(Tick);

public sealed record Splashed(uint Tick, float3 Point, float Speed, NetId Character, NetId Projectile) : GameEvent(Tick);
