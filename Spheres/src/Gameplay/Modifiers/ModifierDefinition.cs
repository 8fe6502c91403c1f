using System.Xml.Serialization;
using ModLibrary;

namespace Spheres.Gameplay.Modifiers;

[ModAsset("Modifier")]
public class ModifierDefinition : ModAsset
{
    /// <summary>
    /// The modifier's effects, covering stats and round behaviours.
    /// </summary>
    public List<ModifierEffect> Effects { get; set; } = [];

    [XmlAttribute] public string? Name { get; set; }
    [XmlAttribute] public string? Description { get; set; }
    [XmlAttribute] public ModifierTier Tier { get; set; }

    /// <summary>
    /// What happens when an already-owned modifier is drawn again.
    /// </summary>
    [XmlAttribute] public ModifierStacking Stacking { get; set; }

    /// <summary>How many copies the draw can produce. 0 leaves the <see cref="Stacking"/> pattern's default.</summary>
    [XmlAttribute] public int MaxStacks { get; set; }

    // Default when the mod leaves Name out: the string Id instead of a blank.
    public string DisplayName => !string.IsNullOrEmpty(Name) ? Name! : Id;

    /// <summary>The constant contributions, as opposed to behaviours that run mid-round.</summary>
    public IEnumerable<StatEffect> StatEffects => Effects.OfType<StatEffect>();

    public IEnumerable<BehaviourEffect> Behaviours => Effects.OfType<BehaviourEffect>();

    // The ceiling the draw will respect. An explicit MaxStacks wins over the
    // pattern, except for Unique. This is the single place to change when a new rule appears.
    public int StackLimit => Stacking switch
    {
        ModifierStacking.Unique => 1,
        ModifierStacking.Upgrades => MaxStacks > 0 ? MaxStacks : 3,
        _ => MaxStacks > 0 ? MaxStacks : int.MaxValue
    };

    /// <summary>
    /// Strict less-than: a Unique card held once returns false, and a held count at the limit
    /// blocks further draws.
    /// </summary>
    public bool CanTakeMore(int stacksHeld) => stacksHeld < StackLimit;

    /// <summary>
    /// "Block Reload II", "Shatter Rounds x3". Upgrades reads as tiers,
    /// diminishing returns as repeats.
    /// </summary>
    public string NameWithStacks(int stacks) => stacks <= 1
        ? DisplayName
        : Stacking == ModifierStacking.Upgrades
            ? $"{DisplayName} {Roman(stacks)}"
            : $"{DisplayName} x{stacks}";

    /// <summary>
    /// The card's body: the written description, or when there is none,
    /// text generated from the effects.
    /// </summary>
    public string Describe(Spheres.Gameplay.Stats.StatCatalog? stats, int stacks = 1)
    {
        if (string.IsNullOrEmpty(Description))
        {
            // Stacks below 1 are raised to 1, so text generated for an unowned or zero-stack card
            // reads as one copy.
            return string.Join("\n", Effects.Select(e => e.Describe(stats, Math.Max(1, stacks))));
        }

        return Description!;
    }

    /// <summary>
    /// Only 1 to 5 become numerals; a sixth upgrade tier shows as "6", so "Block Reload 6".
    /// </summary>
    private static string Roman(int n) => n switch
    {
        1 => "I",
        2 => "II",
        3 => "III",
        4 => "IV",
        5 => "V",
        _ => n.ToString()
    };

    public static IReadOnlyList<ModifierDefinition> All => ModLoader.GetAll<ModifierDefinition>().ToList();

    public static ModifierDefinition? Get(string id) => XmlValues.Find<ModifierDefinition>(id);

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);

        // An empty card still loads; it only draws a warning and generates a blank description.
        if (Effects.Count == 0)
        {
            Log.Warning("Modifier '" + base.Id + "' has no effects.");
        }

        // Only warns, because StackLimit already ignores MaxStacks for Unique.
        if (Stacking == ModifierStacking.Unique && MaxStacks > 1)
        {
            Log.Warning($"Modifier '{base.Id}' is Unique, so MaxStacks {MaxStacks} is ignored.");
        }
    }
}
