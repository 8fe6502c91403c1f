using System.Globalization;
using ModLibrary;
using Spheres.Gameplay.Stats;

namespace Spheres.Gameplay.Modifiers;

/// Marks a class as a modifier effect, so the mod loader can find it and
/// offer it in the modifier editor.
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class ModifierEffectAttribute(string? elementName = null) : DiscoverableElementAttribute(elementName);

#region Source

/// <summary>What a modifier does once it is picked up.</summary>
/// New kinds of effect are defined by writing a class that extends this, as a
/// mod, and marking it with [ModifierEffect] -- nothing else has to change.
/// A modifier can add flat or percent changes, multipliers, floors and
/// ceilings.
public abstract class ModifierEffect
{
	[System.Xml.Serialization.XmlAttribute]
	public string? Weapon { get; set; }

	/// <summary>
	/// An effect with no weapon set applies to every weapon. Otherwise the id must match exactly.
	/// </summary>
	public bool AppliesTo(string weaponId) => string.IsNullOrEmpty(Weapon) || Weapon == weaponId;

	/// <summary>The line shown in the UI, for example "+15% move speed".</summary>
	/// New kinds of effect describe themselves, so the ui never has to change.
	public abstract string Describe(StatCatalog stats, int stacks);

	/// <summary>
	/// If the weapon id is not found, the raw id is shown instead of a display name.
	/// </summary>
	protected string WeaponSuffix() => string.IsNullOrEmpty(Weapon)
		? ""
		: " with the " + (XmlValues.Find<WeaponDefinition>(Weapon)?.DisplayName ?? Weapon);

	// InvariantCulture keeps the "." separator on every machine.
	protected static string Number(float v) => v.ToString("0.##", CultureInfo.InvariantCulture);
}

#endregion

/// <summary>The built-in effect kinds, registered when the game starts.</summary>
public static class ModifierEffects
{
	#region Source

	/// <summary>Offers every discovered effect kind as an element of a modifier's effects and a weapon's traits.</summary>
	public static void Register()
	{
		// Both lists get the same kinds, so any effect can also serve as a weapon trait.
		Dictionary<string, Type> kinds = DiscoverableElementAttribute.Discover<ModifierEffectAttribute>(typeof(ModifierEffect));
		XmlLoader.SetElementChoices(typeof(ModifierDefinition), nameof(ModifierDefinition.Effects), kinds.Select(k => (k.Key, k.Value)));
		XmlLoader.SetElementChoices(typeof(WeaponDefinition), nameof(WeaponDefinition.Traits), kinds.Select(k => (k.Key, k.Value)));
	}

	#endregion
}

#region Source

/// <summary>An effect on a stat. All kinds share a stat, strength and weapon.</summary>
public abstract class StatEffect : ModifierEffect
{
	[System.Xml.Serialization.XmlAttribute]
	public StatId Stat { get; set; }
	[System.Xml.Serialization.XmlAttribute]
	public float Value { get; set; }

	/// Folds this effect into a running tally, scaled by stacks.
	public abstract void Apply(ref StatAccumulator acc, float stacks);
}

/// Adds a flat amount, per stack.
[ModifierEffect("Flat")]
public sealed class FlatEffect : StatEffect
{
	/// <summary>
	/// A negative Value lowers the stat, and Describe then shows it with no plus sign.
	/// </summary>
	public override void Apply(ref StatAccumulator acc, float stacks) => acc.Flat += Value * stacks;
	public override string Describe(StatCatalog stats, int stacks)
	{
		StatInfo stat = stats[Stat];
		float amount = Value * stacks;
		return $"{(amount >= 0 ? "+" : "")}{Number(amount)}{stat.Unit} {stat.Name}{WeaponSuffix()}";
	}
}

/// Adds a percentage, per stack, combined before it is applied.
[ModifierEffect("Percent")]
public sealed class PercentEffect : StatEffect
{
	/// <summary>
	/// Value is stored in percent points and kept here as a fraction. For example, 15 with 2 stacks
	/// adds 0.3 to the sum, which is combined before it is applied.
	/// </summary>
	public override void Apply(ref StatAccumulator acc, float stacks) => acc.Percent += (Value / 100f) * stacks;
	public override string Describe(StatCatalog stats, int stacks)
	{
		float pct = Value * stacks;
		return $"{(pct >= 0 ? "+" : "")}{Number(pct)}% {stats[Stat].Name}{WeaponSuffix()}";
	}
}

/// Multiplies the value, and every further stack multiplies again.
[ModifierEffect("Multiply")]
public sealed class MultiplyEffect : StatEffect
{
	/// <summary>
	/// Each stack multiplies again, so Value 1.1 with 3 stacks gives 1.1^3, about 1.331. Zero
	/// stacks gives a factor of 1.
	/// </summary>
	public override void Apply(ref StatAccumulator acc, float stacks) => acc.Multiplier *= MathF.Pow(Value, stacks);
	public override string Describe(StatCatalog stats, int stacks) => $"x{Number(MathF.Pow(Value, stacks))} {stats[Stat].Name}{WeaponSuffix()}";
}

/// Raises the floor -- a stat cannot go below this, whatever else stacks.
[ModifierEffect("Min")]
public sealed class MinEffect : StatEffect
{
	/// <summary>
	/// Stacks are ignored here, because a floor is a bound and not an amount. Taking the max keeps
	/// the highest floor from all effects.
	/// </summary>
	public override void Apply(ref StatAccumulator acc, float stacks) => acc.Floor = MathF.Max(acc.Floor, Value);
	public override string Describe(StatCatalog stats, int stacks) => $"{stats[Stat].Name} at least {Number(Value)}{stats[Stat].Unit}{WeaponSuffix()}";
}

/// Lowers the ceiling -- a stat cannot go above this, whatever else stacks.
[ModifierEffect("Max")]
public sealed class MaxEffect : StatEffect
{
	/// <summary>
	/// Stacks are ignored here too. Taking the min keeps the lowest ceiling from all effects.
	/// </summary>
	public override void Apply(ref StatAccumulator acc, float stacks) => acc.Ceiling = MathF.Min(acc.Ceiling, Value);
	public override string Describe(StatCatalog stats, int stacks) => $"{stats[Stat].Name} at most {Number(Value)}{stats[Stat].Unit}{WeaponSuffix()}";
}

#endregion
