/*
 * Defines mid-round hooks as virtual methods with empty bodies, each receiving a HookContext that
 * carries the simulation, the owner and the stack count. LifestealEffect overrides only the
 * damage-dealt hook to heal its owner.
 */
using System.Xml.Serialization;
using Ellatix.Numerics;
using ModLibrary;
using Spheres.Gameplay.Stats;

namespace Spheres.Gameplay.Modifiers;

/// <summary>
/// A modifier whose rule runs mid-round, in response to something happening.
/// </summary>
public abstract class BehaviourEffect : ModifierEffect
{
    [XmlAttribute] public int Priority { get; set; }

    /// <summary>
    /// Because every default body is empty, a subclass overrides just the events it reacts to and
    /// ignores the rest.
    /// </summary>
    public virtual void OnProjectileImpact(in HookContext ctx, in ProjectileImpact impact)
    {
    }

    public virtual void OnProjectileBounced(in HookContext ctx, in ProjectileBounce bounce)
    {
    }

    public virtual void OnDealtDamage(in HookContext ctx, in DamageInfo damage)
    {
    }

    public virtual void OnDamaged(in HookContext ctx, in DamageInfo damage)
    {
    }

    public virtual void OnKill(in HookContext ctx, NetId victim)
    {
    }

    public virtual void OnBlock(in HookContext ctx)
    {
    }

    public virtual void OnBlockHit(in HookContext ctx, NetId target, float3 point)
    {
    }
}

/// <summary>Heal a share of the damage dealt.</summary>
[ModifierEffect("Lifesteal")]
public sealed class LifestealEffect : BehaviourEffect
{
    [XmlAttribute] public float Percent { get; set; }

    /// <summary>
    /// The heal grows linearly with both Percent and stacks: 40 damage at Percent 25 with 2 stacks
    /// heals 40 * 25 / 100 * 2 = 20.
    /// </summary>
    public override void OnDealtDamage(in HookContext ctx, in DamageInfo damage) =>
        ctx.Sim.Heal(ctx.Owner.Id, damage.Amount * Percent / 100 * ctx.Stacks);

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Heal {Number(Percent * stacks)}% of damage dealt" + WeaponSuffix();
}
