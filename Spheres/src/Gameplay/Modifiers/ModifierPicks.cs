namespace Spheres.Gameplay.Modifiers;

/// <summary>Who earns a pick this round, and which modifiers they are offered.</summary>
public static class ModifierPicks
{
	/// Rolls an offer of modifiers a player does not already own at their
	/// limit, and which apply to their weapon where they declare one, so
	/// there is always something worth picking.
	public static string[] RollOffer(Random random, ModifierRules rules,
		IEnumerable<ModifierDefinition> modifiers, IReadOnlyCollection<string> owned, OfferKind kind, string? weaponId = null)
	{
		
		// A non-elite offer drops tiers that have zero weight, so RollTier never sees a tier whose
		// weight sum is zero. An elite offer ignores weights.
		List<ModifierDefinition> pool = modifiers
			.Where(m => kind == OfferKind.Elite ? m.Tier == ModifierTier.Elite : m.Tier != ModifierTier.Elite && rules.WeightOf(m.Tier) > 0)
			.Where(m => m.CanTakeMore(OwnedModifiers.StacksOf(owned, m.Id)))
			.Where(m => weaponId is null || m.Effects.Any(e => e.AppliesTo(weaponId)))
			.OrderBy(m => m.Id, StringComparer.Ordinal)
			.ToList();

		// Duplicates are removed as it goes, so a pick can never repeat itself.
		List<string> offer = new();
		// The offer can come back shorter than OfferSize, or empty, once the pool runs out.
		while (offer.Count < rules.OfferSize && pool.Count > 0)
		{
			// An elite offer has no weights -- its pool holds only elite modifiers.
			ModifierTier tier = kind == OfferKind.Elite ? ModifierTier.Elite : RollTier(random, rules, pool);
			List<ModifierDefinition> atTier = pool.Where(m => m.Tier == tier).ToList();
			ModifierDefinition next = atTier[random.Next(atTier.Count)];
			offer.Add(next.Id);
			pool.Remove(next);
		}

		return offer.ToArray();
	}

	// Only the tiers actually in the pool are rolled, so a tier with nothing
	// left cannot be drawn and produce an offer with fewer cards than asked for.
	static ModifierTier RollTier(Random random, ModifierRules rules, List<ModifierDefinition> pool)
	{
		
		// Tiers are taken in enum order so the same seed gives the same roll on every machine.
		List<ModifierTier> tiers = pool.Select(m => m.Tier).Distinct().OrderBy(t => t).ToList();
		float total = tiers.Sum(rules.WeightOf);
		double roll = random.NextDouble() * total;
		foreach (ModifierTier tier in tiers)
		{
			roll -= rules.WeightOf(tier);
			if (roll < 0)
			{
				return tier;
			}
		}

		// This is reached only if float rounding leaves roll at or just above zero after the last
		// tier.
		return tiers[^1];
	}

	/// Every player who earns a pick from a finished round: those whose
	/// place the rules reward for this player count. An unknown player
	/// count earns none.
	public static List<int> PlayersEarningPick(ModifierRules rules, IReadOnlyList<int> placeOfPlayer)
	
		=> Enumerable.Range(0, placeOfPlayer.Count).Where(i => rules.PlacesEarningPick(placeOfPlayer.Count).Contains(placeOfPlayer[i])).ToList();

	#region Source

	/// The player owed the catch-up pick between rounds, if there is one:
	/// the least-modified player, once the next-fewest is at least the
	/// rules' gap ahead of them. A tie for fewest cancels the pick.
	public static int? CatchUpPlayer(ModifierRules rules, IReadOnlyList<int> modifierCounts)
	
		=> CatchUpPlayer(modifierCounts.Select((count, player) => (count, player)).OrderBy(x => x.count).ToList(), rules.CatchUpGap);

	/// <summary>
	/// The order comes sorted by count. A tie for fewest, fewer than two players, or a gap smaller
	/// than CatchUpGap gives no pick. For example, counts 1 and 4 with a gap of 3 give the pick to
	/// the first player.
	/// </summary>
	static int? CatchUpPlayer(List<(int count, int player)> order, int gap)
	{
		
		if (order.Count < 2)
		{
			return default;
		}

		if (order[1].count == order[0].count)
		{
			return default;
		}

		if (order[1].count - order[0].count < gap)
		{
			return default;
		}

		return order[0].player;
	}

	#endregion
}
