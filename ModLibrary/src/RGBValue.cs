/*
 * Color with red, green and blue attributes defaulting to white; OnDataLoad packs them into Value,
 * which the implicit float3 and byte3 conversions read.
 */
using System.Xml.Serialization;
using Ellatix.Numerics;
using static Ellatix.Numerics.Color;

namespace ModLibrary;

public class RGBValue : IModValue
{
    [XmlAttribute("R")]
    public float R = 1;

    [XmlAttribute("G")]
    public float G = 1;

    [XmlAttribute("B")]
    public float B = 1;

    /// <summary>
    /// Not an empty <see cref="RGBValue"/>
    /// </summary>
    public RGBValue()
    {
    }

    /// <summary>
    /// Only the fields are set here; Value stays default until OnDataLoad, and it has no public
    /// setter.
    /// </summary>
    public RGBValue(float3 color)
    {
        R = color.X;
        G = color.Y;
        B = color.Z;
    }

    [XmlIgnore]
    public Preset Value { get; private set; }

    public virtual void OnDataLoad(Mod mod)
    {
        Value = new float3(R, G, B);
    }

    public static implicit operator float3(RGBValue c)
    {
        return c.Value;
    }

    public static implicit operator byte3(RGBValue c)
    {
        return c.Value;
    }

    public bool IsValid()
    {
        return true;
    }
}
