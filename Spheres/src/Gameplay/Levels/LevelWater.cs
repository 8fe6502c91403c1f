using System.Xml.Serialization;
using Ellatix.Numerics;

namespace Spheres.Gameplay.Levels;

/// <summary>
/// A body of water, read as a project file <c>&lt;Water&gt;</c>: a box-shaped volume with a translucent,
/// waving surface.
/// </summary>
public class LevelWater
{
    /// <summary>How far below its bottom a point is still taken to be in the water, metres.</summary>
    public const float BottomTolerance = 0.05f;

    /// <summary>Centre, metres.</summary>
    [XmlAttribute( "Position" )] public string PositionText { get; set; }

    /// <summary>Full extents, metres per axis – X, height, Z.</summary>
    [XmlAttribute( "Size" )] public string SizeText { get; set; }

    /// <summary>Opacity at and near the surface, 0-1.</summary>
    [XmlAttribute] public float Opacity { get; set; } = 0.7f;

    /// <summary>The surface, as RGB 0-1.</summary>
    [XmlAttribute( "Color" )] public string ColorText { get; set; }

    /// <summary>How high the surface's waves rise, metres – a sum of three. 0 a still pool.</summary>
    [XmlAttribute] public float Waves { get; set; } = 0.1f;

    /// <summary>The waves' longest wavelength, metres.</summary>
    [XmlAttribute] public float WaveLength { get; set; } = 6f;

    /// <summary>How fast they travel.</summary>
    [XmlAttribute] public float WaveSpeed { get; set; } = 1f;

    /// <summary>How fast things in it are carried sideways, as <c>X Z</c> metres per second.</summary>
    [XmlAttribute( "Current" )] public string CurrentText { get; set; }

    /// <summary>Whether side walls are drawn too.</summary>
    [XmlAttribute] public bool Sides { get; set; }

    [XmlIgnore] public float3 Position { get; private set; }
    [XmlIgnore] public float3 Size { get; private set; }
    [XmlIgnore] public float3 Color { get; private set; }

    /// <summary>How fast whatever is in it is carried along, metres per second, world axes.</summary>
    [XmlIgnore] public float3 Current { get; private set; }

    [XmlIgnore] public float3 Min => Position - Size * 0.5f;
    [XmlIgnore] public float3 Max => Position + Size * 0.5f;

    /// <summary>The flat waterline, without waves.</summary>
    [XmlIgnore] public float SurfaceY => Position.Y + Size.Y * 0.5f;

    internal void Parse( LevelDefinition level )
    {
        // Values that are missing or fail to parse fall back to these defaults; ParseVector is
        // given the level so it can report the problem.
        Position = XmlValues.ParseVector( PositionText, float3.Zero, level, "water position" );
        Size = XmlValues.ParseVector( SizeText, new float3( 10, 2, 10 ), level, "water size" );
        Color = XmlValues.ParseColor( ColorText, new float3( 0.15f, 0.7f, 0.8f ), level );
        // Current is written as two numbers, X and Z; a 0 is appended to read it as a vector and Y
        // is moved into Z below.
        var current = XmlValues.ParseVector( string.IsNullOrWhiteSpace( CurrentText ) ? null : CurrentText + " 0",
            float3.Zero, level, "water current" );
        Current = new float3( current.X, 0f, current.Y );

        // Clamped rather than rejected: an out-of-range number is not worth refusing the whole level over.
        Opacity = Math.Clamp( Opacity, BottomTolerance, 1f );
        // A floor of 0.5 m keeps the wave frequency finite.
        WaveLength = MathF.Max( 0.5f, WaveLength );
    }

    /// <summary>Whether a ground point is over this water's footprint.</summary>
    public bool Covers( float x, float z ) => x >= Min.X && x <= Max.X && z >= Min.Z && z <= Max.Z;

    /// <summary>The surface's height over a ground point – flat plus the waves.</summary>
    public float SurfaceAt( float x, float z, float time )
        => SurfaceY + WaterWaves.Height( x, z, time, Waves, WaveLength, WaveSpeed );

    /// <summary>The surface's normal over a ground point, pointing up when still.</summary>
    public float3 NormalAt( float x, float z, float time )
        => WaterWaves.Normal( x, z, time, Waves, WaveLength, WaveSpeed );

    /// <summary>
    /// Metres under the waving surface for a point, or zero when it is outside the footprint or more than
    /// <see cref="BottomTolerance"/> below the bottom.
    /// </summary>
    public float DepthAt( float3 p, float time )
    {
        // The surface can dip below the point through its waves, so the depth may come out
        // negative.
        if ( !Covers( p.X, p.Z ) || p.Y < Min.Y - BottomTolerance ) return 0f;
        return SurfaceAt( p.X, p.Z, time ) - p.Y;
    }
}
