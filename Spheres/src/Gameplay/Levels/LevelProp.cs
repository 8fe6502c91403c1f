using System.Xml.Serialization;
using Ellatix.Numerics;

namespace Spheres.Gameplay.Levels;

/// <summary>
/// A movable box, read as a project file <c>&lt;Prop&gt;</c>: a dynamic body that can be pushed and
/// knocked over, damaged, broken and blasted. Unlike a <see cref="LevelFloat"/> it sits on the ground
/// rather than in water.
/// </summary>
public class LevelProp
{
    [XmlAttribute( "Position" )] public string PositionText { get; set; }
    [XmlAttribute( "Size" )] public string SizeText { get; set; }
    [XmlAttribute( "Rotation" )] public string RotationText { get; set; }
    [XmlAttribute( "Color" )] public string ColorText { get; set; }

    /// <summary>How rough the faces are, 0-1.</summary>
    [XmlAttribute] public float Roughness { get; set; } = 0.8f;

    /// <summary>0 dielectric, 1 metal. Default 0, dielectric.</summary>
    [XmlAttribute] public float Metallic { get; set; }

    /// <summary>Damage it takes before breaking; 0 is indestructible.</summary>
    [XmlAttribute] public float Health { get; set; }

    /// <summary>
    /// Average density relative to water, clamped to 0.02 to 5; lighter props are pushed further.
    /// </summary>
    [XmlAttribute] public float Density { get; set; } = 0.3f;

    /// <summary>What it is made of.</summary>
    [XmlAttribute] public PieceMaterial Material { get; set; }

    /// <summary>
    /// The radius of the explosion it sets off when it breaks; 0 is none. It only goes off if the prop
    /// has <see cref="Health"/> to break.
    /// </summary>
    [XmlAttribute] public float Blast { get; set; }

    /// <summary>
    /// These only matter with a positive Blast, and that blast only goes off when the prop also has
    /// Health.
    /// </summary>
    [XmlAttribute] public float BlastDamage { get; set; } = 50f;
    [XmlAttribute] public float BlastKnockback { get; set; } = 18f;

    internal LevelPiece Parse( LevelDefinition level, int index )
    {
        var box = new LevelBox
        {
            Position = XmlValues.ParseVector( PositionText, float3.Zero, level, "prop position" ),
            Size = XmlValues.ParseVector( SizeText, float3.One, level, "prop size" ),
            Rotation = XmlValues.ParseRotation( RotationText, level, "prop rotation" ),
            Color = XmlValues.ParseColor( ColorText, new float3( 0.75f, 0.53f, 0.31f ), level ),
            Roughness = Roughness,
            Metallic = Metallic
        };

        // A blast with no health can never go off, so warn.
        if ( Blast > 0f && Health <= 0f )
            Log.Warning( $"Level '{level.Id}': a <Prop> at {box.Position} has a Blast but no Health, so it can never go off." );

        // The density is clamped but may exceed 1; props have no tether and never float.
        return new LevelPiece( index, box, Health, Material, floats: false,
            density: Math.Clamp( Density, 0.02f, 5f ), tether: 0f, prop: true,
            blast: MathF.Max( 0f, Blast ), blastDamage: BlastDamage, blastKnockback: BlastKnockback );
    }
}
