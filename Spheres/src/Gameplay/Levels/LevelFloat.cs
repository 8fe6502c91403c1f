using System.Xml.Serialization;
using Ellatix.Numerics;

namespace Spheres.Gameplay.Levels;

/// <summary>
/// A floating box, read as a project file <c>&lt;Float&gt;</c>: buoyant in a <see cref="LevelWater"/>, pulled
/// back towards its own spot, and otherwise an ordinary level piece.
/// </summary>
public class LevelFloat
{
    [XmlAttribute( "Position" )] public string PositionText { get; set; }
    [XmlAttribute( "Size" )] public string SizeText { get; set; }
    [XmlAttribute( "Rotation" )] public string RotationText { get; set; }
    [XmlAttribute( "Color" )] public string ColorText { get; set; }

    /// <summary>How rough the faces are, 0-1.</summary>
    [XmlAttribute] public float Roughness { get; set; } = 0.8f;

    /// <summary>Average density relative to water, clamped to 0.05 to 0.95.</summary>
    [XmlAttribute] public float Density { get; set; } = 0.45f;

    /// <summary>Damage it takes before breaking; 0 is indestructible.</summary>
    [XmlAttribute] public float Health { get; set; }

    /// <summary>What it is made of.</summary>
    [XmlAttribute] public PieceMaterial Material { get; set; }

    /// <summary>
    /// Metres it may drift from its place before it is pulled back. 0 lets it drift freely with its water.
    /// </summary>
    [XmlAttribute] public float Tether { get; set; } = 1.5f;

    internal LevelPiece Parse( LevelDefinition level, int index )
    {
        var box = new LevelBox
        {
            Position = XmlValues.ParseVector( PositionText, float3.Zero, level, "float position" ),
            Size = XmlValues.ParseVector( SizeText, new float3( 2f, 0.4f, 2f ), level, "float size" ),
            Rotation = XmlValues.ParseRotation( RotationText, level, "float rotation" ),
            Color = XmlValues.ParseColor( ColorText, new float3( 0.75f, 0.53f, 0.31f ), level ),
            Roughness = Roughness
        };

        // Density is kept below 1 so a floater always rises; a negative tether is read as 0, which
        // is free drifting.
        return new LevelPiece( index, box, Health, Material, floats: true,
            density: Math.Clamp( Density, 0.05f, 0.95f ), tether: MathF.Max( 0f, Tether ) );
    }
}
