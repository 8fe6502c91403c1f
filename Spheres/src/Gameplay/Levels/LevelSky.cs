/*
 * Holds a level's sky colours and shading settings. LevelDefinition.OnDataLoad creates one when
 * the XML has no Sky element and then calls Parse, so the three colours are set after loading.
 */
using System.Xml.Serialization;
using Ellatix.Numerics;

namespace Spheres.Gameplay.Levels;

/// <summary>The sky's zenith, horizon and ground colours, with its band, ground fade and intensity.</summary>
public class LevelSky
{
    [XmlAttribute("Zenith")]
    public string ZenithText { get; set; }

    [XmlAttribute("Horizon")]
    public string HorizonText { get; set; }

    [XmlAttribute("Ground")]
    public string GroundText { get; set; }

    [XmlAttribute]
    public float Band { get; set; } = 0.5f;

    [XmlAttribute]
    public float GroundFade { get; set; } = 0.4f;

    [XmlAttribute]
    public float Intensity { get; set; } = 1f;

    [XmlIgnore]
    public float3 Zenith { get; private set; }

    [XmlIgnore]
    public float3 Horizon { get; private set; }

    [XmlIgnore]
    public float3 Ground { get; private set; }

    /// <summary>
    /// Each missing colour falls back to its own fixed default, while Band, GroundFade and
    /// Intensity keep their initialiser values unless the XML sets them.
    /// </summary>
    internal void Parse(LevelDefinition level)
    {
        Zenith = XmlValues.ParseColor(ZenithText, new float3(0.24f, 0.45f, 0.82f), level);
        Horizon = XmlValues.ParseColor(HorizonText, new float3(0.78f, 0.87f, 0.96f), level);
        Ground = XmlValues.ParseColor(GroundText, new float3(0.42f, 0.45f, 0.52f), level);
    }
}
