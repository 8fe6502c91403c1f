using System.Xml.Serialization;
using Ellatix.Numerics;

namespace Spheres.Gameplay.Levels;

/// <summary>A sloped deck between two points, built as a single <see cref="LevelBox"/> so it draws and collides like any other box.</summary>
public class LevelRamp
{
    /// <summary>
    /// Stretches the deck this far past each end, so the total length grows by 0.5 and no gap is
    /// left at the joins.
    /// </summary>
    private const float Overlap = 0.25f;

    [XmlAttribute("From")]
    public string FromText { get; set; }

    [XmlAttribute("To")]
    public string ToText { get; set; }

    [XmlAttribute]
    public float Width { get; set; } = 3f;

    [XmlAttribute]
    public float Thickness { get; set; } = 0.3f;

    [XmlAttribute("Color")]
    public string ColorText { get; set; }

    [XmlAttribute]
    public float Roughness { get; set; } = 0.85f;

    [XmlAttribute]
    public float Metallic { get; set; } = 0f;

    /// <summary>The deck box built by <see cref="Parse"/>.</summary>
    [XmlIgnore]
    public LevelBox Box { get; private set; }

    internal LevelBox Parse(LevelDefinition level)
    {
        float3 from = XmlValues.ParseVector(FromText, float3.Zero, level, "ramp from");
        float3 to = XmlValues.ParseVector(ToText, float3.Zero, level, "ramp to");
        float3 along = to - from;
        float length = along.Length();

        // If the ends nearly coincide, a 0.01 long deck along Z is built, so the angle maths never
        // divides by zero.
        if (length < 0.01f)
        {
            Log.Warning($"{XmlValues.Describe(level)}: a <Ramp> has From and To at the same place.");
            length = 0.01f;
            along = float3.UnitZ * length;
        }

        // Yaw toward To and pitch to the slope; the deck's Z axis runs along the ramp.
        float pitch = MathF.Asin(Math.Clamp(-along.Y / length, -1f, 1f));
        floatQuat turn = floatQuat.CreateFromYawPitchRoll(MathF.Atan2(along.X, along.Z), pitch, 0);

        // The deck's up axis after turning; used to lower the box by half its thickness so its top
        // face runs through From and To.
        float3 normal = float3.Transform(float3.UnitY, turn);
        float3 mid = (from + to) * 0.5f;

        Box = new LevelBox
        {
            Position = mid - normal * (Thickness * 0.5f),
            Size = new float3(Width, Thickness, length + Overlap * 2f),
            Rotation = turn,
            Color = XmlValues.ParseColor(ColorText, new float3(0.6f), level),
            Roughness = Roughness,
            Metallic = Metallic
        };

        return Box;
    }
}
