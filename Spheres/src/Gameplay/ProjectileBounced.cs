namespace Spheres.Gameplay;

/// <summary>A projectile bounced off a surface.</summary>
public sealed record ProjectileBounced(uint Tick, NetId Projectile, Ellatix.Numerics.float3 Point, Ellatix.Numerics.float3 Normal) : GameEvent(Tick);
