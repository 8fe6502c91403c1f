namespace Spheres.Gameplay.Modifiers;

/// <summary>How repeating a modifier changes it.</summary>
public enum ModifierStacking : byte
{
	/// <summary>Taking more stacks the modifier's own way.</summary>
	Stackable,

	/// <summary>Once per character; never offered again once held.</summary>
	Unique,

	/// <summary>Taking it again adds a tier to the effect.</summary>
	Upgrades,
}

/// <summary>How rare a modifier is.</summary>
public enum ModifierTier : byte
{
	/// <summary>The weakest tier.</summary>
	Common,

	/// <summary>
	/// Tiers run from weakest to strongest in declaration order.
	/// </summary>
	Rare,

	Epic,

	Elite,
}

/// <summary>What an offer holds.</summary>
public enum OfferKind : byte
{
	/// <summary>
	/// Elite offers pair by name with the Elite tier. Weapon offers hold a weapon rather than a
	/// modifier.
	/// </summary>
	Normal,

	Elite,

	Weapon,
}
