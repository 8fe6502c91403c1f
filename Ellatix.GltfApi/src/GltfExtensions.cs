/*
 * Models the material extension objects of a glTF asset as JSON-mapped classes, one per extension:
 * clearcoat, emissive strength, iridescence, sheen, specular, transmission and volume. Each class
 * keeps its values in private fields and exposes them through properties whose JsonPropertyName
 * attributes give the JSON key. Setters check numeric ranges and throw ArgumentOutOfRangeException
 * before the field changes. Fields start at each extension's default value, and each property has
 * a matching ShouldSerialize method that reports whether the current value differs from that
 * default, or, for references and nullables, whether one is set. Every class also carries an
 * optional extensions dictionary and extras object, which are stored without checks.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Ellatix.GltfApi;
using Ellatix.Numerics;

namespace Ellatix.GltfApi;

/// <summary>
/// Clearcoat layer parameters. Both scalar factors start at 0 and must stay in the closed range [0,
/// 1]. The three textures are optional references that stay null until assigned.
/// </summary>
public class MaterialsClearcoatGltfMaterialExtension
{
    private float m_clearcoatFactor;
    private TextureInfo? m_clearcoatTexture;
    private float m_clearcoatRoughnessFactor;
    private TextureInfo? m_clearcoatRoughnessTexture;
    /// <summary>
    /// Typed as MaterialNormalTextureInfo rather than TextureInfo, unlike the other two clearcoat
    /// textures.
    /// </summary>
    private MaterialNormalTextureInfo? m_clearcoatNormalTexture;
    private Dictionary<string, object>? m_extensions;
    private Extras? m_extras;

    [JsonPropertyName("clearcoatFactor")]
    public float ClearcoatFactor { get => m_clearcoatFactor; set
    {
        // The two bounds are checked in order, so -0.5 fails the first test and 1.5 the second; on
        // either throw m_clearcoatFactor keeps its previous value. Both ends are inclusive, so 0
        // and 1 are accepted.
        if (value < 0) throw new ArgumentOutOfRangeException(nameof(ClearcoatFactor), value, $"Expected value to be greater than or equal to 0");
        if (value > 1) throw new ArgumentOutOfRangeException(nameof(ClearcoatFactor), value, $"Expected value to be less than or equal to 1");
        m_clearcoatFactor = value;
    } }

    [JsonPropertyName("clearcoatTexture")]
    public TextureInfo? ClearcoatTexture { get => m_clearcoatTexture; set => m_clearcoatTexture = value; }

    [JsonPropertyName("clearcoatRoughnessFactor")]
    public float ClearcoatRoughnessFactor { get => m_clearcoatRoughnessFactor; set
    {
        if (value < 0) throw new ArgumentOutOfRangeException(nameof(ClearcoatRoughnessFactor), value, $"Expected value to be greater than or equal to 0");
        if (value > 1) throw new ArgumentOutOfRangeException(nameof(ClearcoatRoughnessFactor), value, $"Expected value to be less than or equal to 1");
        m_clearcoatRoughnessFactor = value;
    } }

    [JsonPropertyName("clearcoatRoughnessTexture")]
    public TextureInfo? ClearcoatRoughnessTexture { get => m_clearcoatRoughnessTexture; set => m_clearcoatRoughnessTexture = value; }

    [JsonPropertyName("clearcoatNormalTexture")]
    public MaterialNormalTextureInfo? ClearcoatNormalTexture { get => m_clearcoatNormalTexture; set => m_clearcoatNormalTexture = value; }

    [JsonPropertyName("extensions")]
    public Dictionary<string, object>? Extensions { get => m_extensions; set => m_extensions = value; }

    [JsonPropertyName("extras")]
    public Extras? Extras { get => m_extras; set => m_extras = value; }

    /// <summary>
    /// A scalar factor counts as set only when it differs from the field default of 0, so a factor
    /// explicitly set to 0 gives the same answer as one never assigned. The texture, extensions and
    /// extras checks only test for null.
    /// </summary>
    public bool ShouldSerializeClearcoatFactor() => m_clearcoatFactor != 0;
    public bool ShouldSerializeClearcoatTexture() => m_clearcoatTexture != null;
    public bool ShouldSerializeClearcoatRoughnessFactor() => m_clearcoatRoughnessFactor != 0;
    public bool ShouldSerializeClearcoatRoughnessTexture() => m_clearcoatRoughnessTexture != null;
    public bool ShouldSerializeClearcoatNormalTexture() => m_clearcoatNormalTexture != null;
    public bool ShouldSerializeExtensions() => m_extensions != null;
    public bool ShouldSerializeExtras() => m_extras != null;
}

/// <summary>
/// Carries one scalar that scales emission. Unlike the [0, 1] factors elsewhere in this file, it
/// has only a lower bound, so values above 1, such as 5, are accepted.
/// </summary>
public class MaterialsEmissiveStrengthGltfMaterialExtension
{
    /// <summary>
    /// Starts at 1 rather than 0, and ShouldSerializeEmissiveStrength compares against this same 1,
    /// so the two must change together.
    /// </summary>
    private float m_emissiveStrength = 1;
    private Dictionary<string, object>? m_extensions;
    private Extras? m_extras;

    [JsonPropertyName("emissiveStrength")]
    public float EmissiveStrength { get => m_emissiveStrength; set
    {
        if (value < 0) throw new ArgumentOutOfRangeException(nameof(EmissiveStrength), value, $"Expected value to be greater than or equal to 0");
        m_emissiveStrength = value;
    } }

    [JsonPropertyName("extensions")]
    public Dictionary<string, object>? Extensions { get => m_extensions; set => m_extensions = value; }

    [JsonPropertyName("extras")]
    public Extras? Extras { get => m_extras; set => m_extras = value; }

    /// <summary>
    /// Setting EmissiveStrength to 1 reports false and 2 reports true. 0 is valid and reports true
    /// because it differs from the default.
    /// </summary>
    public bool ShouldSerializeEmissiveStrength() => m_emissiveStrength != 1;
    public bool ShouldSerializeExtensions() => m_extensions != null;
    public bool ShouldSerializeExtras() => m_extras != null;
}

/// <summary>
/// Thin-film parameters: a [0, 1] factor, an index of refraction of at least 1, and a thickness
/// range given by separate minimum and maximum values, each with its own default.
/// </summary>
public class MaterialsIridescenceGltfMaterialExtension
{
    private float m_iridescenceFactor;
    private TextureInfo? m_iridescenceTexture;
    private float m_iridescenceIor = 1.3f;
    private float m_iridescenceThicknessMinimum = 100;
    private float m_iridescenceThicknessMaximum = 400;
    private TextureInfo? m_iridescenceThicknessTexture;
    private Dictionary<string, object>? m_extensions;
    private Extras? m_extras;

    [JsonPropertyName("iridescenceFactor")]
    public float IridescenceFactor { get => m_iridescenceFactor; set
    {
        if (value < 0) throw new ArgumentOutOfRangeException(nameof(IridescenceFactor), value, $"Expected value to be greater than or equal to 0");
        if (value > 1) throw new ArgumentOutOfRangeException(nameof(IridescenceFactor), value, $"Expected value to be less than or equal to 1");
        m_iridescenceFactor = value;
    } }

    [JsonPropertyName("iridescenceTexture")]
    public TextureInfo? IridescenceTexture { get => m_iridescenceTexture; set => m_iridescenceTexture = value; }

    [JsonPropertyName("iridescenceIor")]
    public float IridescenceIor { get => m_iridescenceIor; set
    {
        // Only an inclusive lower bound of 1 applies; 0.9 throws while 1 and 2.5 are stored.
        if (value < 1) throw new ArgumentOutOfRangeException(nameof(IridescenceIor), value, $"Expected value to be greater than or equal to 1");
        m_iridescenceIor = value;
    } }

    [JsonPropertyName("iridescenceThicknessMinimum")]
    public float IridescenceThicknessMinimum { get => m_iridescenceThicknessMinimum; set
    {
        // Zero is accepted as a thickness. Negative values throw and leave the field unchanged.
        if (value < 0) throw new ArgumentOutOfRangeException(nameof(IridescenceThicknessMinimum), value, $"Expected value to be greater than or equal to 0");
        m_iridescenceThicknessMinimum = value;
    } }

    [JsonPropertyName("iridescenceThicknessMaximum")]
    public float IridescenceThicknessMaximum { get => m_iridescenceThicknessMaximum; set
    {
        if (value < 0) throw new ArgumentOutOfRangeException(nameof(IridescenceThicknessMaximum), value, $"Expected value to be greater than or equal to 0");
        m_iridescenceThicknessMaximum = value;
    } }

    [JsonPropertyName("iridescenceThicknessTexture")]
    public TextureInfo? IridescenceThicknessTexture { get => m_iridescenceThicknessTexture; set => m_iridescenceThicknessTexture = value; }

    [JsonPropertyName("extensions")]
    public Dictionary<string, object>? Extensions { get => m_extensions; set => m_extensions = value; }

    [JsonPropertyName("extras")]
    public Extras? Extras { get => m_extras; set => m_extras = value; }

    public bool ShouldSerializeIridescenceFactor() => m_iridescenceFactor != 0;
    public bool ShouldSerializeIridescenceTexture() => m_iridescenceTexture != null;
    /// <summary>
    /// Each check compares against the literal used in the matching field initializer. An IOR of
    /// 1.3f reports false and 1.5 reports true; a minimum of 100 or a maximum of 400 reports false.
    /// </summary>
    public bool ShouldSerializeIridescenceIor() => m_iridescenceIor != 1.3f;
    public bool ShouldSerializeIridescenceThicknessMinimum() => m_iridescenceThicknessMinimum != 100;
    public bool ShouldSerializeIridescenceThicknessMaximum() => m_iridescenceThicknessMaximum != 400;
    public bool ShouldSerializeIridescenceThicknessTexture() => m_iridescenceThicknessTexture != null;
    public bool ShouldSerializeExtensions() => m_extensions != null;
    public bool ShouldSerializeExtras() => m_extras != null;
}

/// <summary>
/// Sheen parameters: a colour factor stored as a float3 with no range check, a roughness factor
/// limited to [0, 1], and two optional textures.
/// </summary>
public class MaterialsSheenGltfMaterialExtension
{
    /// <summary>
    /// Defaults to (0, 0, 0). The SheenColorFactor setter stores any float3 it is given.
    /// </summary>
    private float3 m_sheenColorFactor = new float3(0, 0, 0);
    private TextureInfo? m_sheenColorTexture;
    private float m_sheenRoughnessFactor;
    private TextureInfo? m_sheenRoughnessTexture;
    private Dictionary<string, object>? m_extensions;
    private Extras? m_extras;

    [JsonPropertyName("sheenColorFactor")]
    public float3 SheenColorFactor { get => m_sheenColorFactor; set => m_sheenColorFactor = value; }

    [JsonPropertyName("sheenColorTexture")]
    public TextureInfo? SheenColorTexture { get => m_sheenColorTexture; set => m_sheenColorTexture = value; }

    [JsonPropertyName("sheenRoughnessFactor")]
    public float SheenRoughnessFactor { get => m_sheenRoughnessFactor; set
    {
        // As with the other [0, 1] factors, both ends are inclusive; a rejected value leaves
        // m_sheenRoughnessFactor unchanged.
        if (value < 0) throw new ArgumentOutOfRangeException(nameof(SheenRoughnessFactor), value, $"Expected value to be greater than or equal to 0");
        if (value > 1) throw new ArgumentOutOfRangeException(nameof(SheenRoughnessFactor), value, $"Expected value to be less than or equal to 1");
        m_sheenRoughnessFactor = value;
    } }

    [JsonPropertyName("sheenRoughnessTexture")]
    public TextureInfo? SheenRoughnessTexture { get => m_sheenRoughnessTexture; set => m_sheenRoughnessTexture = value; }

    [JsonPropertyName("extensions")]
    public Dictionary<string, object>? Extensions { get => m_extensions; set => m_extensions = value; }

    [JsonPropertyName("extras")]
    public Extras? Extras { get => m_extras; set => m_extras = value; }

    /// <summary>
    /// Compares the stored vector with a new (0, 0, 0) using float3's inequality operator, the same
    /// value as the field initializer.
    /// </summary>
    public bool ShouldSerializeSheenColorFactor() => m_sheenColorFactor != new float3(0, 0, 0);
    public bool ShouldSerializeSheenColorTexture() => m_sheenColorTexture != null;
    public bool ShouldSerializeSheenRoughnessFactor() => m_sheenRoughnessFactor != 0;
    public bool ShouldSerializeSheenRoughnessTexture() => m_sheenRoughnessTexture != null;
    public bool ShouldSerializeExtensions() => m_extensions != null;
    public bool ShouldSerializeExtras() => m_extras != null;
}

/// <summary>
/// Specular parameters whose defaults are 1: the scalar factor is limited to [0, 1], and the colour
/// factor starts at (1, 1, 1) with no range check.
/// </summary>
public class MaterialsSpecularGltfMaterialExtension
{
    private float m_specularFactor = 1;
    private TextureInfo? m_specularTexture;
    private float3 m_specularColorFactor = new float3(1, 1, 1);
    private TextureInfo? m_specularColorTexture;
    private Dictionary<string, object>? m_extensions;
    private Extras? m_extras;

    [JsonPropertyName("specularFactor")]
    public float SpecularFactor { get => m_specularFactor; set
    {
        // The default of 1 sits exactly on the inclusive upper bound, so reassigning it is
        // accepted.
        if (value < 0) throw new ArgumentOutOfRangeException(nameof(SpecularFactor), value, $"Expected value to be greater than or equal to 0");
        if (value > 1) throw new ArgumentOutOfRangeException(nameof(SpecularFactor), value, $"Expected value to be less than or equal to 1");
        m_specularFactor = value;
    } }

    [JsonPropertyName("specularTexture")]
    public TextureInfo? SpecularTexture { get => m_specularTexture; set => m_specularTexture = value; }

    [JsonPropertyName("specularColorFactor")]
    public float3 SpecularColorFactor { get => m_specularColorFactor; set => m_specularColorFactor = value; }

    [JsonPropertyName("specularColorTexture")]
    public TextureInfo? SpecularColorTexture { get => m_specularColorTexture; set => m_specularColorTexture = value; }

    [JsonPropertyName("extensions")]
    public Dictionary<string, object>? Extensions { get => m_extensions; set => m_extensions = value; }

    [JsonPropertyName("extras")]
    public Extras? Extras { get => m_extras; set => m_extras = value; }

    /// <summary>
    /// The default here is 1, not 0, so an untouched factor reports false and any other accepted
    /// value, such as 0.5 or 0, reports true.
    /// </summary>
    public bool ShouldSerializeSpecularFactor() => m_specularFactor != 1;
    public bool ShouldSerializeSpecularTexture() => m_specularTexture != null;
    /// <summary>
    /// Uses the same (1, 1, 1) as the field initializer; changing one without the other would make
    /// the default report as set.
    /// </summary>
    public bool ShouldSerializeSpecularColorFactor() => m_specularColorFactor != new float3(1, 1, 1);
    public bool ShouldSerializeSpecularColorTexture() => m_specularColorTexture != null;
    public bool ShouldSerializeExtensions() => m_extensions != null;
    public bool ShouldSerializeExtras() => m_extras != null;
}

/// <summary>
/// Transmission uses a single [0, 1] factor defaulting to 0, plus an optional texture.
/// </summary>
public class MaterialsTransmissionGltfMaterialExtension
{
    private float m_transmissionFactor;
    private TextureInfo? m_transmissionTexture;
    private Dictionary<string, object>? m_extensions;
    private Extras? m_extras;

    [JsonPropertyName("transmissionFactor")]
    public float TransmissionFactor { get => m_transmissionFactor; set
    {
        if (value < 0) throw new ArgumentOutOfRangeException(nameof(TransmissionFactor), value, $"Expected value to be greater than or equal to 0");
        if (value > 1) throw new ArgumentOutOfRangeException(nameof(TransmissionFactor), value, $"Expected value to be less than or equal to 1");
        m_transmissionFactor = value;
    } }

    [JsonPropertyName("transmissionTexture")]
    public TextureInfo? TransmissionTexture { get => m_transmissionTexture; set => m_transmissionTexture = value; }

    [JsonPropertyName("extensions")]
    public Dictionary<string, object>? Extensions { get => m_extensions; set => m_extensions = value; }

    [JsonPropertyName("extras")]
    public Extras? Extras { get => m_extras; set => m_extras = value; }

    /// <summary>
    /// Only a non-zero factor counts as set, so a transmission of 0 produces the same answer as an
    /// untouched object.
    /// </summary>
    public bool ShouldSerializeTransmissionFactor() => m_transmissionFactor != 0;
    public bool ShouldSerializeTransmissionTexture() => m_transmissionTexture != null;
    public bool ShouldSerializeExtensions() => m_extensions != null;
    public bool ShouldSerializeExtras() => m_extras != null;
}

/// <summary>
/// Volume parameters: a non-negative thickness factor, an optional texture, an attenuation distance
/// that may be absent, and an attenuation colour defaulting to (1, 1, 1).
/// </summary>
public class MaterialsVolumeGltfMaterialExtension
{
    private float m_thicknessFactor;
    private TextureInfo? m_thicknessTexture;
    /// <summary>
    /// Nullable because the distance has no numeric default. Null means not set, and
    /// ShouldSerializeAttenuationDistance tests HasValue instead of comparing with a number.
    /// </summary>
    private float? m_attenuationDistance;
    private float3 m_attenuationColor = new float3(1, 1, 1);
    private Dictionary<string, object>? m_extensions;
    private Extras? m_extras;

    [JsonPropertyName("thicknessFactor")]
    public float ThicknessFactor { get => m_thicknessFactor; set
    {
        // Thickness has no upper bound, and 0 is accepted and is also the default.
        if (value < 0) throw new ArgumentOutOfRangeException(nameof(ThicknessFactor), value, $"Expected value to be greater than or equal to 0");
        m_thicknessFactor = value;
    } }

    [JsonPropertyName("thicknessTexture")]
    public TextureInfo? ThicknessTexture { get => m_thicknessTexture; set => m_thicknessTexture = value; }

    [JsonPropertyName("attenuationDistance")]
    public float? AttenuationDistance { get => m_attenuationDistance; set
    {
        // The lifted comparison null <= 0 is false, so assigning null passes and clears the
        // distance. 0 and -1 throw because this bound is exclusive, while 0.01 is stored.
        if (value <= 0) throw new ArgumentOutOfRangeException(nameof(AttenuationDistance), value, $"Expected value to be greater than 0");
        m_attenuationDistance = value;
    } }

    [JsonPropertyName("attenuationColor")]
    public float3 AttenuationColor { get => m_attenuationColor; set => m_attenuationColor = value; }

    [JsonPropertyName("extensions")]
    public Dictionary<string, object>? Extensions { get => m_extensions; set => m_extensions = value; }

    [JsonPropertyName("extras")]
    public Extras? Extras { get => m_extras; set => m_extras = value; }

    public bool ShouldSerializeThicknessFactor() => m_thicknessFactor != 0;
    public bool ShouldSerializeThicknessTexture() => m_thicknessTexture != null;
    /// <summary>
    /// Any stored distance reports true, since every accepted non-null value is above 0.
    /// </summary>
    public bool ShouldSerializeAttenuationDistance() => m_attenuationDistance.HasValue;
    /// <summary>
    /// Compares against the same (1, 1, 1) used in the field initializer, so changing one requires
    /// changing the other.
    /// </summary>
    public bool ShouldSerializeAttenuationColor() => m_attenuationColor != new float3(1, 1, 1);
    public bool ShouldSerializeExtensions() => m_extensions != null;
    public bool ShouldSerializeExtras() => m_extras != null;
}
