/*
 * Reads an angle from Radians and Degrees attributes, with NaN meaning absent. OnDataLoad combines
 * them into _value, which IsValid, GetRadians and the degree conversions read, so it must run
 * after the fields are set.
 */
using System.Xml.Serialization;

namespace ModLibrary;

/// <summary>
/// An angle given in radians, degrees or both (summed), stored in radians.
/// </summary>
public class RadianValue : IRadianValue
{
    [XmlAttribute("Radians")]
    public double Radians = double.NaN;

    [XmlAttribute("Degrees")]
    public double Degrees = double.NaN;

    [XmlIgnore]
    private double _value = double.NaN;

    public RadianValue()
    {
    }

    public static RadianValue FromDegrees(double degrees)
    {
        var value = new RadianValue { Degrees = degrees };
        value.OnDataLoad(Mod.Empty);
        return value;
    }

    public void OnDataLoad(Mod mod)
    {
        // Reset first, so a reload with both fields NaN leaves the value invalid.
        _value = double.NaN;
        if (!double.IsNaN(Radians))
        {
            _value = Radians;
        }

        if (!double.IsNaN(Degrees))
        {
            // Degrees add to any radians given: Radians = 1 and Degrees = 90 give 1 plus 90
            // degrees in radians; with no Radians the sum starts at 0.
            _value = (double.IsNaN(_value) ? 0 : _value) + Degrees * Constants.DEGREES_TO_RADIANS;
        }
    }

    public bool IsValid()
    {
        return !double.IsNaN(_value);
    }

    public double GetRadians()
    {
        return _value;
    }

    public double ToDegrees()
    {
        return _value * Constants.RADIANS_TO_DEGREES;
    }

    public string ToStringDegrees()
    {
        return $"{ToDegrees():F2}°";
    }
}
