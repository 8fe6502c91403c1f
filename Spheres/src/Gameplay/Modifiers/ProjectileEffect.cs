using System.Xml.Serialization;
using Ellatix.Numerics;
using ModLibrary;
using Spheres.Gameplay.Stats;

namespace Spheres.Gameplay.Modifiers;

/// <summary>
/// A projectile resolved against a body.
/// </summary>
public readonly record struct ProjectileImpact(
    NetId Projectile,
    NetId Target,
    float3 Point,
    float3 Normal,
    float Damage,
    int Generation = 0,
    bool Bomb = false,
    float Power = 1)
{
}

/// <summary>A projectile cast back out from a surface.</summary>
public readonly record struct ProjectileBounce(
    NetId Projectile,
    float3 Point,
    float3 Normal,
    int Generation)
{
}

/// <summary>
/// Shots burst into a damaging ring on impact.
/// Radius grows by a quarter with each extra stack.
/// </summary>
[ModifierEffect("Explosive")]
public sealed class ExplosiveEffect : BehaviourEffect
{
    /// <summary>Blast radius at the first stack, in metres.</summary>
    [XmlAttribute] public float Radius { get; set; } = 2.5f;

    /// <summary>Blast damage as a percentage of the bullet's own damage.</summary>
    [XmlAttribute] public float Percent { get; set; } = 50;

    /// <summary>Outward kick of the blast.</summary>
    [XmlAttribute] public float Knockback { get; set; } = 10;

    /// <summary>
    /// Grows linearly: 2.5 m becomes 3.125 m at 2 stacks and 3.75 m at 3.
    /// </summary>
    private float RadiusAt(int stacks) => Radius * (1 + 0.25f * (stacks - 1));

    /// <summary>
    /// Damage and knockback both scale with stacks, while Power scales radius and knockback only.
    /// </summary>
    public override void OnProjectileImpact(in HookContext ctx, in ProjectileImpact impact)
        => ctx.Sim.Explode(
            ctx.Owner.Id,
            impact.Point,
            RadiusAt(ctx.Stacks) * impact.Power,
            impact.Damage * Percent / 100 * ctx.Stacks,
            Knockback * ctx.Stacks * impact.Power,
            true);

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Shots explode for {Number(Percent * stacks)}% damage in {Number(RadiusAt(stacks))} m" + WeaponSuffix();
}

/// <summary>
/// On impact, burst into secondary bolts that fly outward and can
/// scatter again for <see cref="Depth"/> generations.
/// </summary>
[ModifierEffect("Cluster")]
public sealed class ClusterEffect : BehaviourEffect
{
    /// <summary>Secondary bolts each shot bursts into.</summary>
    [XmlAttribute] public int Count { get; set; } = 4;

    /// <summary>Each bolt's damage, as a percentage of the shot's own damage.</summary>
    [XmlAttribute] public float Percent { get; set; } = 40;

    /// <summary>Flight speed of the bolts, in m/s.</summary>
    [XmlAttribute] public float Speed { get; set; } = 9;

    /// <summary>How many generations of bolts a shot scatters into. Zero scatters none.</summary>
    [XmlAttribute] public int Depth { get; set; } = 1;

    public override void OnProjectileImpact(in HookContext ctx, in ProjectileImpact impact)
    {
        // Each scatter passes Generation + 1, so with Depth 2 a shot bursts, its bolts burst once
        // more, and theirs stop.
        if (impact.Generation >= Depth)
        {
            return;
        }

        // Stacks add bolts but not per-bolt damage, which stays at Percent of the hit.
        ctx.Sim.Scatter(
            impact.Projectile,
            impact.Point,
            impact.Normal,
            Count * ctx.Stacks,
            Speed,
            impact.Damage * Percent / 100,
            impact.Generation + 1);
    }

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Shots burst into {Count * stacks} bomblets for {Number(Percent)}% damage each" + WeaponSuffix();
}

/// <summary>Splits off a fanned copy of the shot on every bounce.</summary>
[ModifierEffect("Splitter")]
public sealed class SplitterEffect : BehaviourEffect
{
    /// <summary>Extra copies per bounce.</summary>
    [XmlAttribute] public int Count { get; set; } = 1;

    /// <summary>Cone, in degrees.</summary>
    [XmlAttribute] public float Angle { get; set; } = 25;

    /// <summary>
    /// Stacks add copies: Count 1 at 2 stacks splits 2 extra, described as splitting into 3.
    /// </summary>
    public override void OnProjectileBounced(in HookContext ctx, in ProjectileBounce bounce)
        => ctx.Sim.Split(bounce.Projectile, Count * ctx.Stacks, Angle);

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Each bounce splits the shot into {Count * stacks + 1}" + WeaponSuffix();
}
