using System.Xml.Serialization;
using Ellatix.Numerics;

namespace Spheres.Gameplay.Levels;

/// <summary>A launch plate: a solid box with a lighter, non-colliding disc painted on top.</summary>
public class LevelJumpPad
{
    /// <summary>
    /// Also used as the default colour's red channel and as the disc's roughness.
    /// </summary>
    public const float PlateHeight = 0.2f;

    [XmlAttribute("Position")]
    public string PositionText { get; set; }

    [XmlAttribute("Size")]
    public string SizeText { get; set; }

    [XmlAttribute]
    public float Launch { get; set; } = 12f;

    [XmlAttribute("Color")]
    public string ColorText { get; set; }

    [XmlIgnore]
    public float3 Position { get; private set; }

    [XmlIgnore]
    public float2 HalfSize { get; private set; }

    /// <summary>The height of the plate's top face.</summary>
    [XmlIgnore]
    public float Top => Position.Y + PlateHeight;

    /// <summary>
    /// Runs lazily; Position and HalfSize are set only once the result is enumerated, which
    /// AddRange does at load.
    /// </summary>
    internal IEnumerable<LevelBox> Parse(LevelDefinition level)
    {
        Position = XmlValues.ParseVector(PositionText, float3.Zero, level, "jump pad position");
        // Size defaults to 2.5 on each axis; only X and Z are used for the footprint, and the
        // plate's height is always PlateHeight.
        var size = XmlValues.ParseVector(SizeText, new float3(2.5f), level, "jump pad size");

        // For example, a Size of 4,1,2 gives a half size of 2 by 1.
        HalfSize = new float2(size.X, size.Z) * 0.5f;

        var color = XmlValues.ParseColor(ColorText, new float3(PlateHeight, 0.95f, 0.8f), level);

        // The solid plate, a darker shade of the pad's colour.
        yield return new LevelBox
        {
            Position = Position + new float3(0, PlateHeight * 0.5f, 0),
            Size = new float3(size.X, PlateHeight, size.Z),
            Rotation = floatQuat.Identity,
            Color = color * 0.55f,
            Roughness = 0.4f
        };

        // The painted disc, just above the plate's top and without collision.
        yield return new LevelBox
        {
            Position = Position + new float3(0, PlateHeight + 0.01f, 0),
            Size = new float3(size.X * 0.7f, 0.02f, size.Z * 0.7f),
            Rotation = floatQuat.Identity,
            Color = color,
            Roughness = PlateHeight,
            Collision = false
        };
    }

    /// <summary>True when the feet are over the plate's footprint (with half a radius of slack) and near its top.</summary>
    public bool IsOn(float3 feet, float radius) =>
        MathF.Abs(feet.X - Position.X) <= HalfSize.X + radius * 0.5f
        && MathF.Abs(feet.Z - Position.Z) <= HalfSize.Y + radius * 0.5f
        && feet.Y >= Top - 0.25f && feet.Y <= Top + 0.4f;
}
