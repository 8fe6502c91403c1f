using System.Text;
using System.Xml.Serialization;
using Ellatix.Numerics;

namespace ModLibrary;

/// <summary>
/// Holds four doubles read from XML attributes, plus cached double4 and float4 copies that the
/// conversion operators return; the caches change only in the constructors, UpdateCache and
/// OnDataLoad.
/// </summary>
public class Vector4Value : IModValue, INearestString
{
    [XmlAttribute("X")]
    public double X;

    [XmlAttribute("Y")]
    public double Y;

    [XmlAttribute("Z")]
    public double Z;

    [XmlAttribute("W")]
    public double W;

    // Custom fields for width and height.
    [XmlAttribute("Width")]
    public double Width = double.NaN;

    [XmlAttribute("Height")]
    public double Height = double.NaN;

    private double4 _double4;
    private float4 _float4;

    public Vector4Value()
    {
    }

    /// <summary>
    /// Turns corner form into size form: X=10, Z=30 gives Width=20 and sets Z to NaN. Each axis is
    /// handled separately, so a NaN Z leaves Width unchanged.
    /// </summary>
    public void SetWidthHeight()
    {
        if (!double.IsNaN(Z))
        {
            Width = Z - X;
            Z = double.NaN;
        }

        if (!double.IsNaN(W))
        {
            Height = W - Y;
            W = double.NaN;
        }
    }

    /// <summary>
    /// Call after editing X, Y, Z or W directly, because the conversions and ToNearest read only
    /// the caches.
    /// </summary>
    public void UpdateCache()
    {
        _double4 = new double4(X, Y, Z, W);
        // Pack narrows the doubles into floats, so the float4 can lose precision that the double4
        // keeps.
        _float4 = float4.Pack(in _double4);
    }

    // Constructor accepting floats.
    public Vector4Value(float x, float y, float z, float w)
    {
        X = x;
        Y = y;
        Z = z;
        W = w;

        // If Width and Height are valid, override Z and W.
        if (!double.IsNaN(Width) && !double.IsNaN(Height))
        {
            Z = x + Width;
            W = y + Height;
        }

        // The cache is built from the arguments, so it matches the fields only while the override
        // above does not fire.
        _double4 = new double4(x, y, z, w);
        _float4 = new float4(x, y, z, w);
    }

    // Constructor accepting a float4 value.
    public Vector4Value(float4 value)
    {
        X = value.X;
        Y = value.Y;
        Z = value.Z;
        W = value.W;

        if (!double.IsNaN(Width) && !double.IsNaN(Height))
        {
            Z = value.X + Width;
            W = value.Y + Height;
        }

        _double4 = new double4(value.X, value.Y, value.Z, value.W);
        _float4 = value;
    }

    // Constructor accepting a double4 value.
    public Vector4Value(double4 value)
    {
        Width = double.NaN;
        Height = double.NaN;
        X = value.X;
        Y = value.Y;
        Z = value.Z;
        W = value.W;

        if (!double.IsNaN(Width) && !double.IsNaN(Height))
        {
            Z = value.X + Width;
            W = value.Y + Height;
        }

        _double4 = value;
        _float4 = float4.Pack(in value);
    }

    /// <summary>
    /// Size form wins only when both Width and Height are set: X=10, Width=20 gives Z=30. If either
    /// is missing, the XML Z and W are kept.
    /// </summary>
    public virtual void OnDataLoad(Mod mod)
    {
        // Apply Width and Height overrides, if applicable.
        if (!double.IsNaN(Width) && !double.IsNaN(Height))
        {
            Z = X + Width;
            W = Y + Height;
        }

        // Update cached values based on the new X, Y, Z, W.
        _double4 = new double4(X, Y, Z, W);
        // Pack the double4 value into a float4.
        _float4 = float4.Pack(in _double4);
    }

    /// <summary>
    /// Only X and Y are checked, so Z and W may still be NaN.
    /// </summary>
    public bool IsValid()
    {
        // Check if X or Y are NaN.
        return !double.IsNaN(X) && !double.IsNaN(Y);
    }

    // Implicit conversion to float4. Since float4 has lower precision,
    // the cached _float4 value is returned.
    public static implicit operator float4(Vector4Value reference)
    {
        return reference._float4;
    }

    // Implicit conversion to double4. This returns the higher precision value.
    public static implicit operator double4(Vector4Value reference)
    {
        return reference._double4;
    }

    public static Vector4Value FromVector3D(double4 value)
    {
        return new Vector4Value(value);
    }

    /// <summary>
    /// Reads the cache, so fields changed after the last refresh do not show here.
    /// </summary>
    public string ToNearest()
    {
        StringBuilder stringBuilder = new();
        stringBuilder.Append("X:");
        stringBuilder.Append(_double4.X.ToString("F2"));
        stringBuilder.Append(" Y:");
        stringBuilder.Append(_double4.Y.ToString("F2"));
        stringBuilder.Append(" Z:");
        stringBuilder.Append(_double4.Z.ToString("F2"));
        stringBuilder.Append(" W:");
        stringBuilder.Append(_double4.W.ToString("F2"));
        return stringBuilder.ToString();
    }

    public float4 ToFloat4()
    {
        return _float4;
    }
}
