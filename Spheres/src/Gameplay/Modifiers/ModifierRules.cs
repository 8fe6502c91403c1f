using ModLibrary;

namespace Spheres.Gameplay.Modifiers;

#region Source

/// <summary>The tunable numbers around modifier picks. A match picks the loaded instance.</summary>
[ModAsset("ModifierRules")]
public class ModifierRules : ModAsset
{
	[System.Xml.Serialization.XmlAttribute]
	public int OfferSize { get; set; } = 3;

	[System.Xml.Serialization.XmlAttribute]
	public int CatchUpGap { get; set; } = 3;

	[System.Xml.Serialization.XmlElement("Tier")]
	public List<TierWeight> Tiers { get; set; } = new();

	/// Who earns a pick after a round, by how many players the match has.
	[System.Xml.Serialization.XmlElement("Reward")]
	public List<RewardPlaces> Rewards { get; set; } = new();

	/// <summary>
	/// A tier with no entry has a weight of 0, so it is never offered in a round.
	/// </summary>
	public float WeightOf(ModifierTier tier) => Tiers.FirstOrDefault(t => t.Tier == tier)?.Weight ?? 0f;

	/// Who gets a pick after a round: the places rewarded, by how many
	/// players the match has.
	public IReadOnlyList<int> PlacesEarningPick(int players) => Rewards.FirstOrDefault(r => r.Players == players)?.PlaceList ?? Array.Empty<int>();

	/// The active rules, if a mod provides some -- defaults otherwise.
	/// Where several are loaded, the first one is used.
	public static ModifierRules Current =>
		ModLoader.GetAll<ModifierRules>().FirstOrDefault() ?? Defaults;

	/// Used when no mod provides rules, so the game always has some.
	public static readonly ModifierRules Defaults = new()
	{
		Id = "default-rules",
		Tiers = new List<TierWeight>(3)
		{
			new TierWeight { Tier = ModifierTier.Common, Weight = 1f },
			new TierWeight { Tier = ModifierTier.Rare, Weight = 1f },
			new TierWeight { Tier = ModifierTier.Epic, Weight = 1f },
		},
		Rewards = new List<RewardPlaces>(3)
		{
			new RewardPlaces { Players = 2, Places = "2" },
			new RewardPlaces { Players = 3, Places = "2" },
			new RewardPlaces { Players = 4, Places = "2 3" },
		},
	};

	/// <summary>
	/// The base load runs first, so Id is set before it is used in the warning.
	/// </summary>
	public override void OnDataLoad(Mod? mod)
	{
		base.OnDataLoad(mod);
		// Elite modifiers only come from the catch-up pick, never from a
		// round -- a weight would just be a number that does nothing.
		if (Tiers.Any(t => t.Tier == ModifierTier.Elite && t.Weight > 0f))
		{
			// This only warns, and the weight stays in place. Elite modifiers are already left out
			// of round offers because of the tier filter.
			Log.Warning($"ModifierRules '{Id}': Elite has a weight, but Elite modifiers only come from the catch-up pick.");
		}
	}
}

/// <summary>The round odds, in weight: a tier's share is its weight over the sum of all weights.</summary>
public class TierWeight
{
	[System.Xml.Serialization.XmlAttribute("Name")]
	public ModifierTier Tier { get; set; }
	[System.Xml.Serialization.XmlAttribute]
	public float Weight { get; set; } = 1f;
}

public class RewardPlaces
{
	[System.Xml.Serialization.XmlAttribute]
	public int Players { get; set; }
	
	[System.Xml.Serialization.XmlAttribute]
	public string Places { get; set; } = "";

	[System.Xml.Serialization.XmlIgnore]
	public IReadOnlyList<int> PlaceList
	{
		// Places may be separated by spaces or commas. A token that is not a number makes
		// int.Parse throw each time this is read.
		get { return Places.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList(); }
	}
}

#endregion
