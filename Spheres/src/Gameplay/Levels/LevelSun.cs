/*
 * Holds a level's sun and ambient light settings. LevelDefinition.OnDataLoad creates one when the
 * XML omits Sun and then calls Parse, which resolves the two colour strings, while the numeric
 * attributes keep their initialiser values unless set.
 */
using System.Xml.Serialization;
using Ellatix.Numerics;

namespace Spheres.Gameplay.Levels;

/// <summary>The sun's direction, colour and glow, and the level's ambient light.</summary>
public class LevelSun
{
    /// <summary>
    /// Unlike LevelSpawn.Yaw, Yaw and Elevation are stored as written, with no radian conversion
    /// here.
    /// </summary>
    [XmlAttribute]
    public float Yaw { get; set; } = -36f;

    [XmlAttribute]
    public float Elevation { get; set; } = 54f;

    [XmlAttribute]
    public float Intensity { get; set; } = 3.5f;

    [XmlAttribute("Color")]
    public string ColorText { get; set; }

    [XmlAttribute]
    public float AmbientIntensity { get; set; } = 0.3f;

    [XmlAttribute("Ambient")]
    public string AmbientText { get; set; }

    [XmlAttribute]
    public float Glow { get; set; } = 1f;

    [XmlAttribute]
    public float GlowStrength { get; set; } = 1f;

    [XmlIgnore]
    public float3 Color { get; private set; }

    [XmlIgnore]
    public float3 Ambient { get; private set; }

    internal void Parse(LevelDefinition level)
    {
        Color = XmlValues.ParseColor(ColorText, new float3(1f, 0.95f, 0.88f), level);
        Ambient = XmlValues.ParseColor(AmbientText, new float3(0.6f, 0.7f, 1f), level);
    }
}
