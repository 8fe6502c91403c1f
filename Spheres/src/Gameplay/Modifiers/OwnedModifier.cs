namespace Spheres.Gameplay.Modifiers;

/// One stacking level of a modifier a player owns.
/// Stacks is how many times it has been picked, up to its StackLimit.
public readonly record struct OwnedModifier(ModifierDefinition Definition, int Stacks);

#region Source

/// <summary>Turns a player's list of picks into what they own.</summary>
public static class OwnedModifiers
{
	/// Turns a player's list of picked modifier ids into what they own.
	/// Picking the same modifier twice gives one entry with Stacks = 2.
	/// Stacks are capped at the modifier's StackLimit, and ids with no
	/// known modifier are skipped.
	public static List<OwnedModifier> FromIds(IEnumerable<string> pickedIds, Func<string, ModifierDefinition?> lookup)
	{
		
		// Ids are grouped by exact string match and a null result from lookup drops the whole
		// group. For example, picks "a","a","a" with a StackLimit of 2 give one entry with Stacks
		// = 2. Sorting by ordinal id keeps the list order the same on every machine.
		List<OwnedModifier> ownedModifiers = (pickedIds ?? Array.Empty<string>())
			.GroupBy(id => id)
			.Select(g => (Definition: lookup(g.Key), Stacks: g.Count()))
			.Where(x => x.Definition is not null)
			.Select(x => new OwnedModifier(x.Definition!, Math.Min(x.Stacks, x.Definition!.StackLimit)))
			.OrderBy(m => m.Definition.Id, StringComparer.Ordinal)
			.ToList();
		return ownedModifiers;
	}

	/// How many times a player picked this modifier.
	public static int StacksOf(this IEnumerable<string> pickedIds, string modifierId)
	{
		
		// Counts raw picks with no StackLimit cap, so the result can go above the limit. A null
		// list counts as zero.
		return (pickedIds ?? Array.Empty<string>()).Count(id => id == modifierId);
	}
}

#endregion
