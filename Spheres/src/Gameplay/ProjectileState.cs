using Ellatix.Numerics;

namespace Spheres.Gameplay;

public sealed class ProjectileState : NetworkedObject
{
    public override NetworkedKind Kind => NetworkedKind.Projectile;

    public NetId Shooter;
    public string WeaponId;
    public uint Volley;
    public float3 Position;
    public float3 Velocity;
    public float Damage;
    /// <summary>
    /// Defaults to 1, the neutral value for a multiplier, so a projectile that never sets it starts
    /// from a factor of one.
    /// </summary>
    public float CritMultiplier = 1f;
    public float Radius;
    public float GravityScale;
    public float Lifetime;
    public int BouncesLeft;
    public float Homing;
    public int Generation;
    public bool Bomb;
    public float BlastRadius;
    public float BlastDamage;
    public float BlastKnockback;
    public bool Stuck;
    public float Age;
    public float Travelled;
    /// <summary>The shot's power at fire time, worn by the hits it makes. Baked rather than re-read from the weapon so regen reload can't change a shot that already left.</summary>
    public float Power = 1f;
}
