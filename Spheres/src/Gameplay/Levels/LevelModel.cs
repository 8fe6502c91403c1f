/*
 * Describes one placed model from level XML: the serializer fills the id and text attributes, and
 * Parse, called from LevelDefinition.OnDataLoad, turns the text into Position, Rotation and Scale.
 * Placement then builds its matrix from those parsed values in double precision.
 */
using System.Xml.Serialization;
using Ellatix.Numerics;

namespace Spheres.Gameplay.Levels;

public class LevelModel
{
    [XmlAttribute("Model")]
    public string ModelId { get; set; }

    [XmlAttribute("Position")]
    public string PositionText { get; set; }

    [XmlAttribute("Rotation")]
    public string RotationText { get; set; }

    [XmlAttribute("Scale")]
    public string ScaleText { get; set; }

    [XmlAttribute]
    public LevelCollision Collision { get; set; } = LevelCollision.Hull;

    [XmlIgnore]
    public float3 Position { get; private set; }

    [XmlIgnore]
    public floatQuat Rotation { get; private set; }

    [XmlIgnore]
    public float3 Scale { get; private set; }

    internal void Parse(LevelDefinition level)
    {
        Position = XmlValues.ParseVector(PositionText, float3.Zero, level, "model position");
        Rotation = XmlValues.ParseRotation(RotationText, level, "model rotation");
        // Scale defaults to one on each axis when the attribute is absent.
        Scale = XmlValues.ParseVector(ScaleText, float3.One, level, "model scale");

        // A missing id only logs a warning; the model stays in the level and its transform is
        // still parsed.
        if (string.IsNullOrEmpty(ModelId)) Log.Warning($"Level '{level.Id}': <Model> without a Model=\"...\" id.");
    }

    /// <summary>The model's local-to-world matrix: scale, then rotation, then translation.</summary>
    public double4x4 Placement =>
        double4x4.CreateScale(new double3(Scale.X, Scale.Y, Scale.Z))
        * double4x4.CreateFromQuaternion(new doubleQuat(Rotation.X, Rotation.Y, Rotation.Z, Rotation.W))
        * double4x4.CreateTranslation(new double3(Position.X, Position.Y, Position.Z));
}
