/*
 * Holds one box read from level XML: the serializer fills the string attributes, and
 * LevelDefinition.OnDataLoad then calls Parse to turn them into the typed Position, Size, Rotation
 * and Color. Ramps and jump pads skip the text and set the typed values directly.
 */
using System.Xml.Serialization;
using Ellatix.Numerics;

namespace Spheres.Gameplay.Levels;

public class LevelBox
{
    [XmlAttribute("Position")]
    public string PositionText { get; set; }

    [XmlAttribute("Size")]
    public string SizeText { get; set; }

    [XmlAttribute("Rotation")]
    public string RotationText { get; set; }

    [XmlAttribute("Color")]
    public string ColorText { get; set; }

    [XmlAttribute]
    public float Roughness { get; set; } = 0.85f;

    [XmlAttribute]
    public float Metallic { get; set; }

    [XmlAttribute]
    public bool Collision { get; set; } = true;

    [XmlAttribute]
    public bool Visible { get; set; } = true;

    /// <summary>How much damage this box takes before it breaks. 0, the default, is indestructible.</summary>
    [XmlAttribute]
    public float Health { get; set; }

    /// <summary>What this is made of.</summary>
    [XmlAttribute]
    public PieceMaterial Material { get; set; }

    /// <summary>
    /// The internal setter lets LevelRamp and LevelJumpPad build boxes in code with no text to
    /// parse.
    /// </summary>
    [XmlIgnore]
    public float3 Position { get; internal set; }

    [XmlIgnore]
    public float3 Size { get; internal set; }

    [XmlIgnore]
    public floatQuat Rotation { get; internal set; }

    [XmlIgnore]
    public float3 Color { get; internal set; }

    /// <summary>
    /// Missing text falls back to the origin, unit size and a flat 0.6 grey.
    /// </summary>
    internal void Parse(LevelDefinition level)
    {
        Position = XmlValues.ParseVector(PositionText, float3.Zero, level, "box position");
        Size = XmlValues.ParseVector(SizeText, float3.One, level, "box size");
        Rotation = XmlValues.ParseRotation(RotationText, level, "box rotation");
        Color = XmlValues.ParseColor(ColorText, new float3(0.6f), level);
    }
}
