/*
 * Distance stored as up to six unit attributes that loading sums into one meter value; the cached
 * meters back conversions, validity and the adaptive display string. Attributes left NaN are
 * skipped when summing and omitted from XML output through the ShouldSerialize methods. Static
 * helpers convert between units and format any meter value by picking the unit that reads best,
 * from millimeters up to light years. Rescale changes only the cached meters, so the next load
 * recomputes them from the attributes.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace ModLibrary;

public class DistanceValue : AdaptiveUnitValue, INearestString
{
    /// <summary>
    /// IsValid needs a magnitude above this many meters, so anything within 100 km, including 0,
    /// counts as invalid.
    /// </summary>
    private const double TOLERANCE = 1e5;//100,000

    /// <summary>
    /// In ly
    /// </summary>
    [XmlAttribute("Ly")]
    public double Ly = double.NaN;

    /// <summary>
    /// In AU
    /// </summary>
    [XmlAttribute("Au")]
    public double Au = double.NaN;

    /// <summary>
    /// In km
    /// </summary>
    [XmlAttribute("Km")]
    public double Km = double.NaN;

    /// <summary>
    /// In m
    /// </summary>
    [XmlAttribute("M")]
    public double M = double.NaN;

    /// <summary>
    /// In cm.
    /// </summary>
    [XmlAttribute("Cm")]
    public double Cm = double.NaN;

    /// <summary>
    /// In millimeters.
    /// </summary>
    [XmlAttribute("Mm")]
    public double Mm = double.NaN;

    /// <summary>
    /// Meters summed from the attributes; NaN until loaded or when every attribute is NaN.
    /// </summary>
    [XmlIgnore]
    private double _value = double.NaN;

    public DistanceValue()
    {
    }

    public DistanceValue(double distanceInMeters) : this(Mod.Empty, distanceInMeters)
    {
    }

    public DistanceValue(Mod mod, double distanceMeters)
    {
        M = distanceMeters;
        OnDataLoad(mod);
    }

    public DistanceValue(double distance, DistanceUnit unit)
    {
        SetValue(distance, unit);
        OnDataLoad(Mod.Empty);
    }

    /// <summary>
    /// Writes only the matching field and leaves the rest, so a previously set unit still adds to
    /// the new total, e.g. Km = 1 followed by SetValue(500, Meters) yields 1500 m. An unrecognised
    /// unit changes no field and just recomputes.
    /// </summary>
    public void SetValue(double distance, DistanceUnit unit)
    {
        switch (unit)
        {
            case DistanceUnit.Millimeters:
                Mm = distance;
                break;
            case DistanceUnit.Centimeters:
                Cm = distance;
                break;
            case DistanceUnit.Meters:
                M = distance;
                break;
            case DistanceUnit.Kilometers:
                Km = distance;
                break;
            case DistanceUnit.AstronomicalUnits:
                Au = distance;
                break;
            case DistanceUnit.LightYears:
                Ly = distance;
                break;
        }

        SetValue();
    }

    public sealed override void OnDataLoad(Mod mod)
    {
        SetValue();
    }

    /// <summary>
    /// XmlSerializer calls these ShouldSerialize methods and omits each attribute whose value is
    /// NaN, so only units actually set are written.
    /// </summary>
    public bool ShouldSerializeLy()
    {
        return !double.IsNaN(Ly);
    }

    public bool ShouldSerializeAu()
    {
        return !double.IsNaN(Au);
    }

    public bool ShouldSerializeKm()
    {
        return !double.IsNaN(Km);
    }

    public bool ShouldSerializeM()
    {
        return !double.IsNaN(M);
    }

    public bool ShouldSerializeCm()
    {
        return !double.IsNaN(Cm);
    }

    public bool ShouldSerializeMm()
    {
        return !double.IsNaN(Mm);
    }

    /// <summary>
    /// Either 0 or positive.
    /// </summary>
    /// <returns>Distance in m</returns>
    public double InMeters()
    {
        return _value;
    }

    /// <summary>
    /// Either 0 or positive.
    /// </summary>
    /// <returns>Distance in km</returns>
    public double InKilometers()
    {
        return _value * 0.001;
    }

    /// <summary>
    /// Either 0 or positive.
    /// </summary>
    /// <returns>Distance in AU</returns>
    public double InAstronomicalUnits()
    {
        // The factor is one over the 1.495978707e11 meters in an astronomical unit.
        return _value * 6.684587122268445e-12;
    }

    public static implicit operator double(DistanceValue d)
    {
        return d._value;
    }

    private void SetValue()
    {
        // All six NaN keeps _value NaN so IsNaN reports an unset distance.
        if (double.IsNaN(Mm) && double.IsNaN(Cm) && double.IsNaN(M) && double.IsNaN(Km) && double.IsNaN(Au) && double.IsNaN(Ly))
        {   //if all values came back NaN last I checked
            _value = double.NaN;
            return;
        }

        //magnitude is added to so we can still say something is invalid if it has zero entries
        _value = 0;
        if (!double.IsNaN(Mm))
        {
            _value += Mm * 1e-3;
        }

        if (!double.IsNaN(Cm))
        {
            _value += Cm * 1e-2;
        }

        if (!double.IsNaN(M))
        {
            _value += M;
        }

        if (!double.IsNaN(Km))
        {
            _value += Km * 1e3;
        }

        if (!double.IsNaN(Au))
        {
            // Au and Ly use 1.495978707e11 and 9.461e15 meters per unit, the same factors ToMeters
            // applies.
            _value += Au * 1.495978707e+11;
        }

        if (!double.IsNaN(Ly))
        {
            _value += Ly * 9.461e15;
        }
    }

    public override bool IsValid()
    {
        return !double.IsNaN(_value) && Math.Abs(_value) > TOLERANCE;
    }

    /// <summary>
    /// Turns given values into a string that reflects the given distance best.
    /// </summary>
    public static StringBuilder ToNearest(double meters)
    {
        // Thresholds compare the absolute value while the printed number keeps its sign, so -2500
        // gives "-2.50 km".
        StringBuilder str = new StringBuilder();
        double absDistance = Math.Abs(meters);
        if (double.IsNaN(absDistance))
        {
            return new StringBuilder("NaN");
        }

        if (absDistance < 0)
        {
            return new StringBuilder("Invalid");
        }

        if (absDistance <= double.Epsilon)
        {   //so small that we only care if it's 0 and not worried about -0.0d.
            return new StringBuilder("0 mm");
        }

        // Up to 1 cm is printed in millimeters, e.g. 0.004 m gives "4.00 mm".
        if (absDistance <= 1e-2) //from smallest millimeter to largest millimeter
        {
            str.Append((meters * 1e3).ToString("F2"));
            str.Append(" mm");
            return str;
        }

        double toCentimeters = meters * 1e2;
        if (absDistance <= 1)
        {
            str.Append(toCentimeters.ToString("F2"));
            str.Append(" cm");
            return str;
        }

        if (absDistance <= 1e3)
        {
            str.Append(meters.ToString("F2"));
            str.Append(" m");
            return str;
        }

        // Kilometers cover 1 km up to a million km, e.g. 2500 m gives "2.50 km"; beyond that
        // megameters are used up to 7.479893535e10 m, half an astronomical unit.
        if (absDistance <= 1e9)
        {
            str.Append((meters * 1e-3).ToString("F2"));
            str.Append(" km");
            return str;
        }

        if (absDistance <= 7.479893535e10)
        {
            str.Append((meters / 1e6).ToString("F2"));
            str.Append(" Mm");
            return str;
        }

        // Past half an AU the value is re-expressed in AU; 1.5e11 m gives about 1.0027 AU, printed
        // as "1.00 AU".
        double ai = meters * 6.684587122268445e-12;
        absDistance = Math.Abs(ai);
        if (absDistance < 1e-3)
        {
            str.Append(ai.ToString("F4"));
            str.Append(" AU");
            return str;
        }

        if (absDistance < 1e-2) //hundredth
        {
            str.Append(ai.ToString("F3"));
            str.Append(" AU");
            return str;
        }

        if (absDistance <= 1000)
        {
            str.Append(ai.ToString("F2"));
            str.Append(" AU");
            return str;
        }

        // Up to 6.3241077084e7 AU, that is 1000 light years at 63241.077084 AU each, the AU value
        // is converted to light years.
        if (absDistance <= 6.3241077084e7)
        {
            str.Append((ai / 63241.077084).ToString("F2"));
            str.Append(" LY");
            return str;
        }

        // Infinite input of either sign reaches here as positive infinity after Math.Abs and
        // prints as ∞; finite distances beyond 1000 light years return "Invalid".
        if (absDistance >= double.PositiveInfinity) //infinity
        {
            return new StringBuilder("∞");
        }

        return new StringBuilder("Invalid");
    }

    public override string ToNearest()
    {
        return ToNearest(_value).ToString();
    }

    /// <summary>
    /// Same text as ToNearest with "/s" appended for a per-second rate.
    /// </summary>
    public string ToNearestPerSecond()
    {
        return ToNearest(_value).Append("/s").ToString();
    }

    /// <summary>
    /// Factory methods convert to meters and go through the meter constructor, so only M is set on
    /// the result.
    /// </summary>
    public static DistanceValue FromAu(double distanceInAu)
    {
        return new DistanceValue(distanceInAu * 1.495978707e+11);
    }

    public bool IsNaN()
    {
        return double.IsNaN(_value);
    }

    public static DistanceValue FromKilometers(double kilometers)
    {
        return new DistanceValue(kilometers * 1e3);
    }

    public static DistanceValue FromMeters(double meters)
    {
        return new DistanceValue(meters);
    }

    /// <summary>
    /// Unknown units yield NaN rather than throwing.
    /// </summary>
    public static double ToMeters(double distance, DistanceUnit unit)
    {
        return unit switch
        {
            DistanceUnit.Millimeters => distance * 1e-3,
            DistanceUnit.Centimeters => distance * 1e-2,
            DistanceUnit.Meters => distance,
            DistanceUnit.Kilometers => distance * 1e3,
            DistanceUnit.AstronomicalUnits => distance * 1.495978707e+11,
            DistanceUnit.LightYears => distance * 9.461e15,
            _ => double.NaN
        };
    }

    /// <summary>
    /// Kilometers use 1e3 times the meters factor; light years convert at 63241.077084 AU each.
    /// Unknown units give NaN.
    /// </summary>
    public static double ToAstronomicalUnits(double distance, DistanceUnit unit)
    {
        return unit switch
        {
            DistanceUnit.Millimeters => distance * 1e-3 * 6.684587122268445e-12,
            DistanceUnit.Centimeters => distance * 1e-2 * 6.684587122268445e-12,
            DistanceUnit.Meters => distance * 6.684587122268445e-12,
            DistanceUnit.Kilometers => distance * 6.6845871222684464e-09,
            DistanceUnit.AstronomicalUnits => distance,
            DistanceUnit.LightYears => distance * 63241.077084,
            _ => double.NaN
        };
    }

    /// <summary>
    /// Scales only the cached meters, leaving the attributes untouched, so a later OnDataLoad or
    /// SetValue restores the unscaled sum; NaN is left as is.
    /// </summary>
    public void Rescale(double scale)
    {
        if (double.IsNaN(_value))
        {
            return;
        }

        _value *= scale;
    }
}
