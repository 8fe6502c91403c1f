using System.Xml.Serialization;
using Ellatix.Numerics;
using ModLibrary;
using Spheres.Gameplay.Stats;


namespace Spheres.Gameplay;

/// <summary>
/// A bare <c>&lt;Character&gt;</c>: a body's model and collider, its eye and head height, the
/// weapon it starts with, and its raw <see cref="StatBase"/>s.
/// </summary>
[ModAsset("Character")]
public class CharacterDefinition : ModAsset
{
    public const string DefaultId = "default";
    [XmlAttribute] public string? Name { get; set; }
    [XmlAttribute("Model")] public string ModelId { get; set; } = "mdl-char";
    [XmlAttribute("Material")] public string MaterialId { get; set; } = "mat-char";
    [XmlAttribute] public double ModelScale { get; set; } = 0.3;
    [XmlAttribute] public string IdleClip { get; set; } = "idle";
    [XmlAttribute] public string RunClip { get; set; } = "run";
    [XmlAttribute] public float ColliderRadius { get; set; } = 0.35f;
    [XmlAttribute] public float ColliderHeight { get; set; } = 1.8f;
    [XmlAttribute] public float EyeHeight { get; set; } = 1.6f;
    [XmlAttribute] public float HeadHeight { get; set; } = 1.45f;

    /// <summary>Where the body's weapon sits, body-local as the body's right, up, then forward: the
    /// point <see cref="Character.WeaponHoldPoint"/> rotates by the body's yaw.</summary>
    [XmlAttribute("HoldOffset")] public string? HoldOffsetText { get; set; }
    /// <summary>
    /// This default stays in place when HoldOffset is absent, since it is also passed to
    /// ParseVector as the fallback.
    /// </summary>
    [XmlIgnore] public float3 WeaponHoldOffset { get; private set; } = new(0.3f, 1.1f, 0.3f);
    [XmlAttribute("StartingWeapon")] public string StartingWeaponId { get; set; } = "blaster";

    /// <summary>The <c>&lt;Base&gt;</c> stat definitions of every body: Health, MoveSpeed, and the rest,
    /// each read with <c>Character.Stats</c>.</summary>
    [XmlElement("Base")] public List<StatBase> Stats { get; set; } = [];

    public string DisplayName => !string.IsNullOrEmpty(Name) ? Name! : Id;

    public override void OnDataLoad(Mod mod)
    {
        base.OnDataLoad(mod);
        // The offset is parsed after the base load, and it has to happen here because an XML
        // attribute can only bind strings, not a float3.
        WeaponHoldOffset = XmlValues.ParseVector(HoldOffsetText, WeaponHoldOffset, this, "hold offset");
    }

    /// <summary>
    /// Each read builds a new list, so callers should hold onto the result rather than re-reading
    /// it inside a loop.
    /// </summary>
    public static IReadOnlyList<CharacterDefinition> All => ModLoader.GetAll<CharacterDefinition>().ToList();

    /// <summary>
    /// The fallback order is the definition with id "default", then the first loaded definition. It
    /// throws only when no Character definition has been loaded at all.
    /// </summary>
    public static CharacterDefinition Default =>
        XmlValues.Find<CharacterDefinition>(DefaultId) ?? All.FirstOrDefault()
        ?? throw new InvalidOperationException("No <Character> loaded (are the mods loaded yet?).");

    /// <summary>
    /// Unlike Default, this does not fall back: an unknown id throws, which also makes constructing
    /// a Character with a bad DefinitionId throw.
    /// </summary>
    public static CharacterDefinition Get(string id) =>
        XmlValues.Find<CharacterDefinition>(id) ?? throw new KeyNotFoundException($"No character definition '{id}'.");
}
