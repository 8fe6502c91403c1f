/*
 * Stores a volume that may be given as any mix of cubic meter, centimeter and millimeter
 * attributes, sums them into one cubic-meter value, and formats that value with a unit picked by
 * its size. Both value constructors and OnDataLoad run SetValue, so the cached total is only
 * current after one of them has run.
 */
using System.Text;
using System.Xml.Serialization;

namespace ModLibrary;

public class VolumeValue : AdaptiveUnitValue, INearestString
{
    // Cubic meters value. Explicitly uses XML attribute "M3".
    [XmlAttribute("M3")]
    public double M3 = double.NaN;

    // Cubic centimeters value. Explicitly uses XML attribute "Cm3".
    [XmlAttribute("Cm3")]
    public double Cm3 = double.NaN;

    // Cubic millimeters value. Explicitly uses XML attribute "Mm3".
    [XmlAttribute("Mm3")]
    public double Mm3 = double.NaN;

    /// <summary>
    /// Stays NaN until SetValue runs, so an instance made by the parameterless constructor reads as
    /// invalid until OnDataLoad is called.
    /// </summary>
    [XmlIgnore] private double _value = double.NaN;

    public VolumeValue()
    {
    }

    public VolumeValue(double volumeM3) : this(Mod.Empty, volumeM3)
    {
    }

    public VolumeValue(Mod mod, double volumeM3)
    {
        this.M3 = volumeM3;
        this.OnDataLoad(mod);
    }

    /// <summary>
    /// XmlSerializer finds these ShouldSerialize methods by name; returning false leaves unset NaN
    /// attributes out of the written XML.
    /// </summary>
    public bool ShouldSerializeM3()
    {
        return !double.IsNaN(this.M3);
    }

    public bool ShouldSerializeCm3()
    {
        return !double.IsNaN(this.Cm3);
    }

    public bool ShouldSerializeMm3()
    {
        return !double.IsNaN(this.Mm3);
    }

    public sealed override void OnDataLoad(Mod mod)
    {
        SetValue();
    }

    public static implicit operator double(VolumeValue d)
    {
        return d._value;
    }

    /// <summary>
    /// The units are added, not chosen between: M3=1 with Cm3=500 gives 1.0005 m³.
    /// </summary>
    private void SetValue()
    {
        // Check if the parsed values are truly empty.
        if (double.IsNaN(this.M3) && double.IsNaN(this.Cm3)
                                  && double.IsNaN(this.Mm3))
        {
            _value = double.NaN;
            return;
        }

        // Assigned rather than added to, so calling OnDataLoad again recomputes the total instead
        // of doubling it.
        _value = 0.0;
        // Convert all values to cubic meters:
        // 1 m³ = 1,000,000 cm³ and 1 cm³ = 1,000 mm³.
        if (!double.IsNaN(this.M3))
        {
            _value += this.M3;
        }

        if (!double.IsNaN(this.Cm3))
        {
            _value += this.Cm3 * 1e-6;
        }

        if (!double.IsNaN(this.Mm3))
        {
            _value += this.Mm3 * 1e-9;
        }
    }

    public double InMetersCubed()
    {
        return _value;
    }

    public double InCentimetersCubed()
    {
        // Multiply by 1e6 to convert from cubic meters to cubic centimeters.
        return _value * 1e6;
    }

    public override bool IsValid()
    {
        // The value is considered valid if it is not NaN.
        return !double.IsNaN(_value);
    }

    public static StringBuilder ToNearest(double metersCubed)
    {
        var returnValue = new StringBuilder();
        if (double.IsNaN(metersCubed))
        {
            return new StringBuilder("NaN");
        }

        // Only positive infinity matches here; negative infinity falls through to "Invalid".
        if (metersCubed >= double.PositiveInfinity)
        {
            return new StringBuilder("∞");
        }

        if (metersCubed < 0)
        {
            return new StringBuilder("Invalid");
        }

        // double.Epsilon is the smallest positive double, so this catches zero and that single
        // smallest value.
        if (metersCubed <= double.Epsilon)
        {
            return new StringBuilder("0 mm³");
        }

        // 5e-7 m³ prints "500.00 mm³"; 0.002 m³ prints "2000.00 cm³"; exactly 1 m³ still takes the
        // cm³ branch and prints "1000000.00 cm³".
        if (metersCubed < 1e-6)
        {
            double mm3 = metersCubed * 1e9;
            returnValue.Append(mm3.ToString("F2"));
            returnValue.Append(" mm³");
            return returnValue;
        }

        if (metersCubed <= 1)
        {
            double cm3 = metersCubed * 1e6;
            returnValue.Append(cm3.ToString("F2"));
            returnValue.Append(" cm³");
            return returnValue;
        }

        returnValue.Append(metersCubed.ToString("F2"));
        returnValue.Append(" m³");
        return returnValue;
    }

    public override string ToNearest()
    {
        return ToNearest(_value).ToString();
    }
    public bool IsNaN()
    {
        return double.IsNaN(_value);
    }
    
}
