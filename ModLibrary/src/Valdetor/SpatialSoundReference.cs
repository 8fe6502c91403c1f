using System.Xml.Serialization;
using Ellatix.Enums;
using valdetor.Audio;
using ModLibrary.Gui;

namespace ModLibrary.Valdetor;

[ModAsset(elementName: "SpatialSoundData")]
public class SpatialSoundAsset : ModAsset
{
    /// <summary>
    /// A shared instance with every field at its default: no VolumeRange, so DistanceGain uses the
    /// 1 to 10000 m defaults, and no TwoDRange, so Level3d is always 1.
    /// </summary>
    public static readonly SpatialSoundAsset Default = new();
    
    public const float DEFAULT_MIN_DISTANCE = 1f;
    public const float DEFAULT_MAX_DISTANCE = 10000f;

    [XmlElement("VolumeRange")]
    public FloatRangeData VolumeRange;

    [XmlAttribute("DistanceFilter")]
    public bool DistanceFilter = true;

    /// <summary>Distance (m) range for the 2D/3D crossfade; absent = always 3D.</summary>
    [XmlElement("TwoDRange")]
    public FloatRangeData TwoDRange;

    /// <summary>0..1; lower bound of the 3D weight, absent = none.</summary>
    [XmlElement("TwoDFloor")]
    public FloatReference TwoDFloor;

    #region Display
    public override TableString.Row ToRow() => TableString.Row.Create(["SpatialSoundAsset", Id]);
    #endregion

    /// <summary>
    ///     Distance gain over the asset's range; falls back to engine
    ///     defaults when the asset declares no <c>VolumeRange</c>.
    /// </summary>
    public float DistanceGain(float distance)
    {
        var min = VolumeRange?.Min ?? DEFAULT_MIN_DISTANCE;
        var max = VolumeRange?.Max ?? DEFAULT_MAX_DISTANCE;
        var audio = SoundRegistry.Audio;
        // With no audio system available, the gain is always 1.
        return audio == null ? 1f : audio.DistanceGain(distance, min, max);
    }

    /// <summary>3D weight at <paramref name="distance"/> (m, XY) per <see cref="TwoDRange"/>.</summary>
    public float Level3d(float distance)
    {
        if (TwoDRange == null)
            return 1;

        // A linear ramp over the range; with a range of 10 to 30 and a distance of 20 the weight
        // is 0.5. Min equal to Max divides by zero.
        var weight = (distance - TwoDRange.Min) / (TwoDRange.Max - TwoDRange.Min);
        // The floor is applied before the clamp, so a floor above 1 still ends up at 1.
        if (TwoDFloor != null)
            weight = Math.Max(weight, TwoDFloor.Value);
        return float.Clamp(weight, 0f, 1f);
    }
}

/// <summary>
/// A reference to a SpatialSoundAsset by id.
/// </summary>
public class SpatialSoundReference : AssetReference<SpatialSoundAsset>;
