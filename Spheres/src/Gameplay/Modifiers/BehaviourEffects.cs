using System.Xml.Serialization;
using Ellatix.Numerics;
using Spheres.Gameplay.Stats;

namespace Spheres.Gameplay.Modifiers;

/// <summary>Plant a fused bomb where the shot lands.</summary>
[ModifierEffect("Bomb")]
public sealed class BombEffect : BehaviourEffect
{
    [XmlAttribute] public float Fuse { get; set; } = 1.2f;
    [XmlAttribute] public float Radius { get; set; } = 4;
    [XmlAttribute] public float Percent { get; set; } = 100;
    [XmlAttribute] public float Knockback { get; set; } = 14;
    [XmlAttribute] public int Depth { get; set; } = 1;

    public override void OnProjectileImpact(in HookContext ctx, in ProjectileImpact impact)
    {
        // Bombs never plant bombs, and a shot of generation Depth or higher plants none, so chains
        // stay bounded; Depth 0 disables the effect.
        if (impact.Bomb || impact.Generation >= Depth)
        {
            return;
        }

        // Lifted 0.15 along the surface normal so the bomb sits off the wall rather than inside
        // it.
        ctx.Sim.PlantBomb(
            impact.Projectile,
            impact.Point + impact.Normal * 0.15f,
            Fuse,
            Radius * impact.Power,
            impact.Damage * Percent / 100 * ctx.Stacks,
            Knockback * impact.Power);
    }

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Shots leave a bomb: {Number(Percent * stacks)}% damage in {Number(Radius)} m after {Number(Fuse)} s" + WeaponSuffix();
}

/// <summary>
/// Shots curve towards enemies.
/// </summary>
[ModifierEffect("Homing")]
public sealed class HomingEffect : BehaviourEffect
{
    /// <summary>Turn rate towards the target, in radians per second.</summary>
    [XmlAttribute] public float Strength { get; set; } = 2;

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Shots home in on enemies ({Number(Strength * stacks)} rad/s)" + WeaponSuffix();
}

/// <summary>
/// Landing shots in a row builds a streak that makes shots more powerful.
/// The streak ends <see cref="Window"/> seconds after the last hit.
/// </summary>
[ModifierEffect("HotStreak")]
public sealed class HotStreakEffect : BehaviourEffect
{
    /// <summary>Damage bonus per landed hit, in percent.</summary>
    [XmlAttribute] public float Percent { get; set; } = 50;

    [XmlAttribute] public int Max { get; set; } = 6;

    /// <summary>Seconds between hits before the streak breaks.</summary>
    [XmlAttribute] public float Window { get; set; } = 4;

    /// <summary>
    /// The streak counts only up to Max: Percent 50, 2 stacks, streak 9, Max 6 gives 0.5*2*6 = 6, a
    /// x7 multiplier.
    /// </summary>
    public float BonusAt(int streak, int stacks) => Percent / 100 * stacks * Math.Min(streak, Max);

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Every shot landed in a row makes your shots {Number(Percent * stacks)}% more powerful, up to {Max} " +
        $"(x{Number(1 + BonusAt(Max, stacks))}); ends {Number(Window)} s after the last hit" + WeaponSuffix();
}

/// <summary>
/// The further a shot flies, the harder it hits, up to a cap.
/// </summary>
[ModifierEffect("LongShot")]
public sealed class LongShotEffect : BehaviourEffect
{
    [XmlAttribute] public float Percent { get; set; } = 20;

    /// <summary>Metres per increment.</summary>
    [XmlAttribute] public float Per { get; set; } = 10;

    /// <summary>Cap on the bonus, in percent.</summary>
    [XmlAttribute] public float Max { get; set; } = 100;

    /// <summary>
    /// Per is floored at 0.1 to avoid dividing by zero; the cap applies before stacks, so Percent
    /// 20, Per 10, 30 m gives 60%, and 2 stacks give 1.2.
    /// </summary>
    public float BonusAt(float metres, int stacks) =>
        MathF.Min(Max, Percent * metres / MathF.Max(0.1f, Per)) / 100 * stacks;

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Shots are {Number(Percent * stacks)}% more powerful per {Number(Per)} m flown, up to +{Number(Max * stacks)}%" + WeaponSuffix();
}

/// <summary>Every hit shoves its target away from you.</summary>
[ModifierEffect("Knockback")]
public sealed class KnockbackEffect : BehaviourEffect
{
    /// <summary>Launch speed along the hit, in m/s.</summary>
    [XmlAttribute] public float Speed { get; set; } = 6;

    /// <summary>
    /// Only pushes on direct hits; the push is away from the owner's current position.
    /// </summary>
    public override void OnDealtDamage(in HookContext ctx, in DamageInfo damage)
    {
        // Explosions already shove; a knockback stacked on top is too much.
        if (damage.Triggered)
        {
            return;
        }

        ctx.Sim.PushAway(damage.Target, ctx.Owner.State.Position, Speed * ctx.Stacks);
    }

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Hits knock enemies back ({Number(Speed * stacks)} m/s)" + WeaponSuffix();
}

/// <summary>Reflect a share of the damage you take back at whoever dealt it.</summary>
[ModifierEffect("Thorns")]
public sealed class ThornsEffect : BehaviourEffect
{
    /// <summary>Percent of the damage taken, returned to whoever inflicted it.</summary>
    [XmlAttribute] public float Percent { get; set; }

    public override void OnDamaged(in HookContext ctx, in DamageInfo damage)
    {
        // Skips triggered damage so two thorn holders cannot reflect into each other endlessly,
        // and skips missing or self attackers.
        if (damage.Triggered || !damage.Attacker.IsValid || damage.Attacker == ctx.Owner.Id)
        {
            return;
        }

        // The reflected hit is flagged as triggered, which keeps it from setting off thorns or
        // other damage-triggered effects.
        ctx.Sim.Damage(damage.Attacker, damage.Amount * Percent / 100 * ctx.Stacks, ctx.Owner.Id, true, false);
    }

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Reflect {Number(Percent * stacks)}% of damage taken";
}

/// <summary>A block strike explodes around the point it hits.</summary>
[ModifierEffect("StrikeBlast")]
public sealed class StrikeBlastEffect : BehaviourEffect
{
    [XmlAttribute] public float Radius { get; set; } = 3;
    [XmlAttribute] public float Percent { get; set; } = 60;
    [XmlAttribute] public float Knockback { get; set; } = 14;

    /// <summary>
    /// Damage follows the owner's live BlockDamage stat, not a fixed number.
    /// </summary>
    public override void OnBlockHit(in HookContext ctx, NetId target, float3 point) =>
        ctx.Sim.Explode(
            ctx.Owner.Id,
            point,
            Radius,
            ctx.Owner.Stats[StatId.BlockDamage] * Percent / 100 * ctx.Stacks,
            Knockback,
            false);

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Block strikes explode on hit for {Number(Percent * stacks)}% damage in {Number(Radius)} m";
}

/// <summary>A kill heals you.</summary>
[ModifierEffect("HealOnKill")]
public sealed class HealOnKillEffect : BehaviourEffect
{
    [XmlAttribute] public float Amount { get; set; }

    public override void OnKill(in HookContext ctx, NetId victim) => ctx.Sim.Heal(ctx.Owner.Id, Amount * ctx.Stacks);

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Heal {Number(Amount * stacks)} on each elimination" + WeaponSuffix();
}

/// <summary>
/// Close range gets more painful: damage dealt to targets inside the range
/// deals a bonus, measured from the shooter's live position.
/// </summary>
[ModifierEffect("PointBlank")]
public sealed class PointBlankEffect : BehaviourEffect
{
    [XmlAttribute] public float Range { get; set; } = 5;
    [XmlAttribute] public float Percent { get; set; } = 50;

    public override void OnDealtDamage(in HookContext ctx, in DamageInfo damage)
    {
        // Triggered damage is excluded, including this effect's own bonus hit, so the bonus cannot
        // feed itself; a non-character target gets nothing.
        if (damage.Triggered || ctx.Sim.GetCharacter(damage.Target) is not { } victim)
        {
            return;
        }

        // Distance runs from the owner's position at the time of damage, not where the shot was
        // fired.
        if ((victim.State.Position - ctx.Owner.State.Position).Length() > Range)
        {
            return;
        }

        ctx.Sim.Damage(damage.Target, damage.Amount * Percent / 100 * ctx.Stacks, ctx.Owner.Id, true, false);
    }

    public override string Describe(StatCatalog stats, int stacks) =>
        $"+{Number(Percent * stacks)}% damage to enemies within {Number(Range)} m";
}

/// <summary>Blocking fires a fan of shots.</summary>
[ModifierEffect("BlockVolley")]
public sealed class BlockVolleyEffect : BehaviourEffect
{
    [XmlAttribute] public int Count { get; set; } = 3;

    /// <summary>Fan, in degrees.</summary>
    [XmlAttribute] public float Spread { get; set; } = 30;

    [XmlAttribute] public float Percent { get; set; } = 60;

    /// <summary>
    /// Only the shot count grows with stacks; each shot's share stays at Percent.
    /// </summary>
    public override void OnBlock(in HookContext ctx) =>
        ctx.Sim.Volley(ctx.Owner, Count * ctx.Stacks, Spread, Percent / 100);

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Blocking fires {Count * stacks} shots for {Number(Percent)}% damage";
}

/// <summary>Blocking blasts everyone around you.</summary>
[ModifierEffect("BlockBlast")]
public sealed class BlockBlastEffect : BehaviourEffect
{
    [XmlAttribute] public float Radius { get; set; } = 5;
    [XmlAttribute] public float Damage { get; set; } = 25;
    [XmlAttribute] public float Knockback { get; set; } = 20;

    public override void OnBlock(in HookContext ctx)
    {
        var owner = ctx.Owner;

        ctx.Sim.Explode(
            owner.Id,
            owner.State.Position + new float3(0, owner.Definition.ColliderHeight * 0.5f, 0),
            Radius,
            Damage * ctx.Stacks,
            Knockback,
            false);
    }

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Blocking blasts everyone within {Number(Radius)} m for {Number(Damage * stacks)} damage";
}

/// <summary>Blocking fires a full ring of shots.</summary>
[ModifierEffect("BlockNova")]
public sealed class BlockNovaEffect : BehaviourEffect
{
    [XmlAttribute] public int Count { get; set; } = 12;
    [XmlAttribute] public float Percent { get; set; } = 50;

    /// <summary>
    /// Same call as BlockVolley with a 360 degree fan, giving a full ring.
    /// </summary>
    public override void OnBlock(in HookContext ctx) =>
        ctx.Sim.Volley(ctx.Owner, Count * ctx.Stacks, 360, Percent / 100);

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Blocking fires a ring of {Count * stacks} shots";
}

/// <summary>Blocking heals you.</summary>
[ModifierEffect("BlockHeal")]
public sealed class BlockHealEffect : BehaviourEffect
{
    [XmlAttribute] public float Amount { get; set; } = 15;

    public override void OnBlock(in HookContext ctx) => ctx.Sim.Heal(ctx.Owner.Id, Amount * ctx.Stacks);

    public override string Describe(StatCatalog stats, int stacks) =>
        $"Blocking heals {Number(Amount * stacks)}";
}
