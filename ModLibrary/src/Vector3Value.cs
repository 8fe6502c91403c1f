/*
 * Three coordinates bound to the X, Y and Z attributes, checked for NaN and converted explicitly
 * to double3; OnDataLoad does nothing.
 */
using System.Xml.Serialization;
using Ellatix.Numerics;

namespace ModLibrary;

/// <summary>
/// Holds three doubles read from XML attributes.
/// </summary>
public class Vector3Value : IModValue
{
    [XmlAttribute("X")]
    public double X;

    [XmlAttribute("Y")]
    public double Y;

    [XmlAttribute("Z")]
    public double Z;

    public Vector3Value()
    {
    }

    public void OnDataLoad(Mod mod)
    {
    }

    public bool IsValid()
    {
        // A missing attribute leaves its field at 0, not NaN, so this fails only when NaN itself
        // is given.
        return !double.IsNaN(X) && !double.IsNaN(Y) && !double.IsNaN(Z);
    }

    public static explicit operator double3(Vector3Value value)
    {
        return new double3(value.X, value.Y, value.Z);
    }
}
