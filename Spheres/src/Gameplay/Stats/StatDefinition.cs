/*
 * Loads stat definitions from mod data, collects the valid ones into a catalog indexed by StatId,
 * and builds per-character stat sheets from that catalog. StatSheet.Build starts from catalog
 * defaults and overwrites them with character and then weapon base values. It then folds every
 * modifier's stat effects into one StatAccumulator per stat, and resolves each stat through flat,
 * percent and multiplier terms before clamping to modifier bounds and then catalog bounds. Stats
 * without a definition fall back to an unbounded entry with default 0. Every per-stat array is
 * indexed by the StatId value cast to byte.
 */
using ModLibrary;
using System.Xml.Serialization;
namespace Spheres.Gameplay.Stats;
[ModAsset("Stat")]
public class StatDefinition : ModAsset
{
    [XmlAttribute] public string Name { get; set; }
    [XmlAttribute] public string Unit { get; set; } = "";
    [XmlAttribute] public float Default { get; set; }
    [XmlAttribute] public float Min { get; set; } = float.NegativeInfinity;
    [XmlAttribute] public float Max { get; set; } = float.PositiveInfinity;
    [XmlAttribute] public bool Integer { get; set; }
    [XmlIgnore] public StatId Stat { get; private set; }
    [XmlIgnore] public bool IsValid { get; private set; }

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);
        // Id must name a StatId member. On failure, Stat keeps the enum's default value and
        // IsValid stays false, so StatCatalog.Loaded drops this definition.
        IsValid = Enum.TryParse<StatId>(Id, out var stat); Stat = stat;
        if (!IsValid) Log.Warning($"Stat '{Id}' isn't a StatId; ignored.");
        // This is only a warning: Resolve clamps to Min first and to Max last, so with Min 5 and
        // Max 3 every value ends at 3.
        if (Min > Max) Log.Warning($"Stat '{Id}': Min {Min} is above Max {Max}; Max wins.");
    }
    /// <summary>
    /// An empty or null Name falls back to the asset Id, and a null Unit becomes an empty string.
    /// </summary>
    public StatInfo ToInfo() => new(Stat, string.IsNullOrEmpty(Name) ? Id : Name, Unit ?? "",
        Default, Min, Max, Integer);
}
public sealed record StatInfo(
    StatId Stat, string Name, string Unit, float Default, float Min, float Max, bool Integer)
{
    /// <summary>
    /// Fallback for stats with no loaded definition: it is named after the enum member, has default
    /// 0 and no bounds, and is not rounded.
    /// </summary>
    public static StatInfo Unbounded(StatId stat) => new(stat, stat.ToString(), "", 0, float.NegativeInfinity, float.PositiveInfinity, false);
}
public sealed class StatCatalog
{
    private readonly StatInfo[] infos;
    private static StatCatalog? loaded;
    public StatCatalog(IEnumerable<StatInfo> stats)
    {
        // Every StatId slot starts unbounded. Supplied entries then overwrite their slot, so with
        // duplicates for one stat the last one enumerated is kept.
        infos = Enum.GetValues<StatId>().Select(StatInfo.Unbounded).ToArray();
        foreach (var s in stats) infos[(byte)s.Stat] = s;
    }
    public StatInfo this[StatId stat] => infos[(byte)stat];
    public static StatCatalog Loaded
    {
        get
        {
            // The catalog is cached only once at least one valid definition exists. Until then,
            // each call asks the loader again and returns a fresh all-unbounded catalog.
            if (loaded is not null) return loaded;
            var all = ModLibrary.ModLoader.GetAll<StatDefinition>()
                .Where(s => s.IsValid).Select(s => s.ToInfo()).ToList();
            var catalog = new StatCatalog(all);
            if (all.Count > 0) loaded = catalog; // don't cache before the data arrives
            return catalog;
        }
    }
}
public class StatBase
{
    [XmlAttribute] public StatId Stat { get; set; }
    [XmlAttribute] public float Value { get; set; }

    public StatBase() { }
    public StatBase(StatId stat, float value) { Stat = stat; Value = value; }
}
public class StatAffinity
{
    [XmlAttribute] public StatId Stat { get; set; }
    [XmlAttribute] public float Value { get; set; } = 1f; // ×1 neutral 

    public StatAffinity() { }
    public StatAffinity(StatId stat, float value) { Stat = stat; Value = value; }
}
/// <summary>
/// Collects the terms that modifier effects add for one stat. Empty is the neutral start, with
/// multiplier 1 and an open floor and ceiling.
/// </summary>
public struct StatAccumulator
{
    public float Flat, Percent, Multiplier, Floor, Ceiling;
    public static StatAccumulator Empty => new() { Multiplier = 1, Floor = float.NegativeInfinity, Ceiling = float.PositiveInfinity };
    public readonly float Resolve(float baseValue, StatInfo info)
    {
        // Example: base 10, Flat 2, Percent 0.5 and Multiplier 2 give 12 × 1.5 × 2 = 36. A Percent
        // below -1 makes the factor 0 instead of negative.
        var v = (baseValue + Flat) * MathF.Max(0, 1 + Percent) * Multiplier;
        // Ceiling is applied after Floor, so it wins if the two cross.
        v = MathF.Min(MathF.Max(v, Floor), Ceiling);
        // Rounding happens before the catalog clamp, with halves going away from zero: 2.5 becomes
        // 3 and -2.5 becomes -3.
        if (info.Integer) v = MathF.Round(v, MidpointRounding.AwayFromZero);
        return MathF.Min(MathF.Max(v, info.Min), info.Max);
    }
}
public sealed class StatSheet
{
    /// <summary>
    /// Number of StatId members. Arrays are indexed by the stat cast to byte, so each member's
    /// value must be below this count.
    /// </summary>
    private static readonly int Count = Enum.GetValues<StatId>().Length;
    private readonly float[] baseValues = new float[Count], values = new float[Count];
    public float this[StatId stat] => values[(byte)stat];
    public float Base(StatId stat) => baseValues[(byte)stat];
    /// <summary>
    /// MathF.Round without a mode rounds halves to even, so 2.5 gives 2, unlike the away-from-zero
    /// rounding in Resolve.
    /// </summary>
    public int Int(StatId stat) => (int)MathF.Round(values[(byte)stat]);
    public static StatSheet Build(StatCatalog catalog, IEnumerable<StatBase> characterBases,
        IEnumerable<StatBase> weaponBases, IEnumerable<Modifiers.OwnedModifier> modifiers, string? weaponId, IEnumerable<StatAffinity>? affinities = null)
    {
        // Affinity scales each effect's amount per stat. A value of 1 leaves it unchanged, and a
        // later entry for the same stat replaces an earlier one.
        var affinity = new float[Count]; Array.Fill(affinity, 1);
        foreach (var a in affinities ?? []) affinity[(byte)a.Stat] = a.Value; // multiplicative in

        var sheet = new StatSheet();
        for (int i = 0; i < Count; i++) sheet.baseValues[i] = catalog[(StatId)i].Default;
        // Character bases overwrite catalog defaults, and weapon bases then overwrite both; values
        // are replaced, not added.
        foreach (var s in characterBases ?? []) sheet.baseValues[(byte)s.Stat] = s.Value;
        foreach (var s in weaponBases ?? []) sheet.baseValues[(byte)s.Stat] = s.Value;
        // Float sums depend on order, so modifiers are visited sorted by definition Id using
        // ordinal comparison. An effect counts only if AppliesTo accepts the weapon id, and its
        // amount is stacks times that stat's affinity; for example, 3 stacks at affinity 0.5 give
        // 1.5.
        var accumulator = new StatAccumulator[Count]; Array.Fill(accumulator, StatAccumulator.Empty);
        // ALL modifiers, order-independency (sort for A=B across clients)
        foreach (var m in (modifiers ?? []).OrderBy(m => m.Definition.Id, StringComparer.Ordinal))
            foreach (var e in m.Definition.StatEffects)
                if (e.AppliesTo(weaponId)) e.Apply(ref accumulator[(byte)e.Stat], m.Stacks * affinity[(byte)e.Stat]);
        for (int i = 0; i < Count; i++)
        {
            var info = catalog[(StatId)i];
            // The base is first resolved through the neutral accumulator, so Base() already
            // reflects catalog clamping and rounding, and modifiers then work from that clamped
            // base.
            sheet.baseValues[i] = StatAccumulator.Empty.Resolve(sheet.baseValues[i], info);
            sheet.values[i] = accumulator[i].Resolve(sheet.baseValues[i], info);
        }
        return sheet;
    }
}
