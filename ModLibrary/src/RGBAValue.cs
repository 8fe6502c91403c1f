/*
 * Color with red, green, blue and alpha attributes defaulting to opaque white; OnDataLoad packs
 * them into Value, which the implicit float4 and byte4 conversions read.
 */
using System.Xml.Serialization;
using Ellatix.Numerics;
using static Ellatix.Numerics.Color;

namespace ModLibrary;

public class RGBAValue : IModValue
{
    [XmlAttribute("R")]
    public float R = 1;

    [XmlAttribute("G")]
    public float G = 1;

    [XmlAttribute("B")]
    public float B = 1;

    [XmlAttribute("A")]
    public float A = 1;

    /// <summary>
    /// Not an empty <see cref="RGBAValue"/>
    /// </summary>
    public RGBAValue()
    {
    }

    /// <summary>
    /// The constructors fill only the channel fields; Value stays default until OnDataLoad runs.
    /// </summary>
    public RGBAValue(float4 color)
    {
        R = color.X;
        G = color.Y;
        B = color.Z;
        A = color.W;
    }

    public RGBAValue(float r, float g, float b, float a)
    {
        R = r;
        G = g;
        B = b;
        A = a;
    }

    [XmlIgnore]
    public Preset Value { get; set; }

    public virtual void OnDataLoad(Mod mod)
    {
        Value = new float4(R, G, B, A);
    }

    public static implicit operator float4(RGBAValue c)
    {
        return c.Value;
    }

    public static implicit operator byte4(RGBAValue c)
    {
        return c.Value;
    }

    /// <summary>
    /// Any channel values are accepted.
    /// </summary>
    public bool IsValid()
    {
        return true;
    }
}
