using Ellatix.Numerics;
using ModLibrary;
using Spheres.Gameplay.Modifiers;
using Spheres.Gameplay.Stats;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Spheres.Gameplay;

/// <summary>A weapon definition asset: its name, muzzle and aim, its size and colour, its base stats, how stat picks
/// count for it (<see cref="StatAffinity" />) and the behaviours it carries.</summary>
[ModAsset("Weapon")]
public class WeaponDefinition : ModAsset
{
    /// <summary>
    /// Ids the game refers to by name; a weapon definition asset with this id has to be loaded for
    /// Get to find it.
    /// </summary>
    public const string BlasterId = "blaster";
    public const string LobberId = "lobber";
    /// <summary>The weapon's given name; <see cref="DisplayName" /> falls back to its id.</summary>
    [XmlAttribute]
    public string? Name { get; set; }
    /// <summary>How far forward the muzzle is.</summary>
    [XmlAttribute]
    public float MuzzleDistance { get; set; } = 0.35f;
    /// <summary>
    /// Written as a child element, so an Aim left out of the XML stays the default instance rather
    /// than null.
    /// </summary>
    [XmlElement("Aim")]
    public WeaponAim Aim { get; set; } = new();
    /// <summary>
    /// Filled in OnDataLoad from SizeText; XmlIgnore keeps the serializer from touching the parsed
    /// value.
    /// </summary>
    [XmlIgnore]
    public float3 Size { get; private set; } = new float3(0.08f, 0.12f, 0.5f);
    /// <summary>
    /// Filled in OnDataLoad from ColorText, in sRGB 0..1; renderers convert it with
    /// LevelEnvironment.Linear where they need linear colour.
    /// </summary>
    [XmlIgnore]
    public float3 Color { get; private set; } = new float3(0.2f, 0.2f, 0.22f);
    /// <summary>The weapon's base stats.</summary>
    [XmlElement("Base")]
    public List<StatBase> Stats { get; set; } = [];
    /// <summary>How the picks count for it: 0 or less makes that stat's picks do nothing, 1 is as advertised (the
    /// default for a stat no affinity names).</summary>
    [XmlElement("Affinity")]
    public List<StatAffinity> Affinities { get; set; } = [];
    /// <summary>The weapon's modifier effects: only <see cref="BehaviourEffect" />s (read by <see cref="Behaviours" />)
    /// do anything; any other is warned about on load.</summary>
    public List<ModifierEffect> Traits { get; set; } = [];
    /// <summary>
    /// Re-filtered on every read, so it always follows the current Traits list.
    /// </summary>
    [XmlIgnore]
    public IEnumerable<BehaviourEffect> Behaviours => Traits.OfType<BehaviourEffect>();

    /// <summary>The pick's count as this weapon counts it: 1 for a stat no affinity names.</summary>
    public float AffinityFor(StatId stat) =>
        Affinities.FirstOrDefault(a => a.Stat == stat)?.Value ?? 1f;
    /// <summary>The wording for this weapon's affinities that differ from 1, named by the catalog's stats.</summary>
    public IEnumerable<string> DescribeAffinities(StatCatalog stats) =>
        Affinities.Where(a => MathF.Abs(a.Value - 1f) > 0.001f).Select(a =>
            a.Value <= 0f ? $"{stats[a.Stat].Name} picks do nothing" : $"{stats[a.Stat].Name} picks count x{a.Value:0.##}");

    // The shown name: its given one, else its id.
    public string DisplayName => string.IsNullOrEmpty(Name) ? Id : Name!;

    /// <summary>
    /// Runs after the XML has been read, so SizeText and ColorText are set by now and can be
    /// parsed.
    /// </summary>
    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);
        // A missing or malformed size keeps the default 0.08 x 0.12 x 0.5 box, with a warning for
        // the malformed case.
        Size = XmlValues.ParseVector(SizeText, Size, this, "size");
        Color = XmlValues.ParseColor(ColorText, Color, this);
        // Non-behaviour traits are kept in the list but never read, so this warning is the only
        // sign that they are ignored.
        foreach (ModifierEffect t in Traits.Where(t => t is not BehaviourEffect))
            Log.Warning($"Weapon '{Id}': its trait {t.GetType().Name} isn't a behaviour (give stats as <Base>), so it does nothing.");
    }

    /// <summary>
    /// Written as "LaunchPitch" in XML and, going by the name, given in degrees.
    /// </summary>
    [XmlAttribute("LaunchPitch")]
    public float LaunchPitchDegrees { get; set; }
    [XmlAttribute("Size")]
    public string? SizeText { get; set; }
    [XmlAttribute("Color")]
    public string? ColorText { get; set; }
    [XmlAttribute]
    public string? Role { get; set; }
    [XmlAttribute]
    public string? Description { get; set; }

    /// <summary>
    /// Builds a new list on every call, so keep the result rather than calling it in a loop.
    /// </summary>
    public static IReadOnlyList<WeaponDefinition> All => ModLoader.GetAll<WeaponDefinition>().ToList();
    /// <summary>
    /// Unlike Find, this throws, so an unknown id (a projectile's WeaponId, for instance) stops the
    /// caller instead of giving null.
    /// </summary>
    public static WeaponDefinition Get(string id) => XmlValues.Find<WeaponDefinition>(id)
        ?? throw new KeyNotFoundException($"No weapon definition '{id}'.");
}

/// <summary>Small parsers for definition XML values: bad input falls back, with a warning.</summary>
public static class XmlValues
{
    /// <summary>"x y z" or a single number (a uniform value) in a definition's XML. Anything else is the fallback,
    /// and said so.</summary>
    public static float3 ParseVector(string? text, float3 fallback, ModAsset? owner, string what)
    {
        if (string.IsNullOrWhiteSpace(text)) return fallback;
        // Spaces, commas and tabs all separate values, and runs of them count as one, so "1, 2,
        // 3" reads as three numbers.
        string[] parts = text.Split([' ', ',', '\t'], StringSplitOptions.RemoveEmptyEntries);
        float[] values = new float[parts.Length];
        // The invariant culture keeps "0.5" parsing the same on a machine whose locale uses a
        // decimal comma.
        for (int i = 0; i < parts.Length; i++)
            if (!float.TryParse(parts[i], System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture, out values[i]))
                return Bad();
        // Two numbers, or four or more, fall to Bad; one number is spread, so "2" becomes (2, 2,
        // 2).
        return values.Length switch
        {
            1 => new float3(values[0]),
            3 => new float3(values[0], values[1], values[2]),
            _ => Bad()
        };

        float3 Bad()
        {
            Log.Warning($"{Describe(owner)}: {what} \"{text}\" isn't \"x y z\"; using {fallback}.");
            return fallback;
        }
    }

    /// <summary>A rotation a definition's XML is written as: "pitch yaw roll", in degrees (yaw about up, pitch about
    /// right, roll about forward); one number sets all three. Empty's the identity, and anything else is it, and
    /// said so.</summary>
    public static floatQuat ParseRotation(string? text, ModAsset? owner, string what)
    {
        // A bad or empty text gives zero angles and so the identity rotation; X is pitch, Y is yaw
        // and Z is roll.
        float3 angles = ParseVector(text, float3.Zero, owner, what);
        return floatQuat.CreateFromYawPitchRoll(angles.Y * (MathF.PI / 180f),
            angles.X * (MathF.PI / 180f), angles.Z * (MathF.PI / 180f));
    }

    /// <summary>A colour in "#rrggbb", as 0..1 floats: empty's the fallback, anything else is it, and said so.</summary>
    public static float3 ParseColor(string? text, float3 fallback, ModAsset? owner)
    {
        if (string.IsNullOrWhiteSpace(text)) return fallback;
        // The '#' is optional. TrimStart removes every leading '#', so "##ff0000" is accepted as
        // well.
        string hex = text.TrimStart('#');
        // Exactly six digits are required; "#fff" shorthand and an "#rrggbbaa" alpha both fall
        // back. For example, "#ff8000" gives (1, 0.502, 0).
        if (hex.Length == 6 && uint.TryParse(hex, System.Globalization.NumberStyles.HexNumber,
            System.Globalization.CultureInfo.InvariantCulture, out uint value))
            return new float3(((value >> 16) & 0xFF) / 255f, ((value >> 8) & 0xFF) / 255f, (value & 0xFF) / 255f);
        Log.Warning(Describe(owner) + ": colour \"" + text + "\" isn't \"#rrggbb\".");
        return fallback;
    }

    // The named asset of type T, or null if no name is given or the loader can't get it.
    public static T? Find<T>(string id) where T : ModAsset
    {
        if (string.IsNullOrEmpty(id)) return null;
        // Only a NullReferenceException from the loader is turned into null; any other exception
        // still propagates.
        try { return ModLoader.Get<T>(id); }
        catch (NullReferenceException) { return null; }
    }

    // "Weapon 'lobber'": the shape a warning puts names in.
    public static string Describe(ModAsset? owner) => owner != null ? owner.GetType().Name.Replace("Definition", "") + " '" + owner.Id + "'" : "XML";
}
