/*
 * Mass read from any mix of metric, tonne and astronomical-body attributes, summed into kilograms
 * on load, usable as a double and printed in the unit that fits its size.
 */
using System.Text;
using System.Xml.Serialization;

namespace ModLibrary;

public class MassValue : AdaptiveUnitValue, INearestString
{
    [XmlAttribute("Suns")]
    public double Suns = double.NaN;

    [XmlAttribute("Jupiters")]
    public double Jupiters = double.NaN;

    [XmlAttribute("Earths")]
    public double Earths = double.NaN;

    [XmlAttribute("Lunars")]
    public double Lunars = double.NaN;

    /// <summary>
    /// The field is T but its XML attribute is named Tonnes.
    /// </summary>
    [XmlAttribute("Tonnes")]
    public double T = double.NaN;

    [XmlAttribute("Yg")]
    public double Yg = double.NaN;

    [XmlAttribute("Zg")]
    public double Zg = double.NaN;

    [XmlAttribute("Eg")]
    public double Eg = double.NaN;

    [XmlAttribute("Pg")]
    public double Pg = double.NaN;

    [XmlAttribute("Tg")]
    public double Tg = double.NaN;

    [XmlAttribute("Gg")]
    public double Gg = double.NaN;

    [XmlAttribute("Mg")]
    public double Mg = double.NaN;

    [XmlAttribute("Kg")]
    public double Kg = double.NaN;

    [XmlAttribute("G")]
    public double G = double.NaN;

    /// <summary>
    /// Kilograms; NaN until OnDataLoad, then the sum of every set attribute, or 0 when none is set.
    /// </summary>
    [XmlIgnore]
    private double _value = double.NaN;

    public MassValue()
    {
    }

    public MassValue(double massKg) : this(Mod.Empty, massKg)
    {
    }

    public MassValue(Mod mod, double massKg)
    {
        Kg = massKg;
        OnDataLoad(mod);
    }

    public sealed override void OnDataLoad(Mod mod)
    {
        SetValue();
    }

    public static implicit operator double(MassValue m)
    {
        return m._value;
    }

    private void SetValue()
    {
        // All attributes add together, so Kg=500 with T=2 gives 2500 kg.
        _value = 0;
        if (!double.IsNaN(Kg))
        {
            _value += Kg;
        }

        if (!double.IsNaN(G))
        {
            _value += G * 1e-3;
        }

        if (!double.IsNaN(Mg))
        {
            // Metric prefixes are applied to grams, so 1 Mg is 1e3 kg, the same as 1 tonne below.
            _value += Mg * 1E+03;
        }

        if (!double.IsNaN(Gg))
        {
            // Each larger gram prefix adds a factor of 1000: Gg is 1e6 kg up to Yg at 1e21 kg.
            _value += Gg * 1E+06;
        }

        if (!double.IsNaN(Tg))
        {
            _value += Tg * 1E+09;
        }

        if (!double.IsNaN(Pg))
        {
            _value += Pg * 1E+12;
        }

        if (!double.IsNaN(Eg))
        {
            _value += Eg * 1E+15;
        }

        if (!double.IsNaN(Zg))
        {
            _value += Zg * 1E+18;
        }

        if (!double.IsNaN(Yg))
        {
            _value += Yg * 1E+21;
        }

        if (!double.IsNaN(T))
        {
            _value += T * 1000.0;
        }

        if (!double.IsNaN(Lunars))
        {
            // Body masses in kilograms: the Moon 7.342e22, Earth 5.9722e24, Jupiter 1.8982e27 and
            // the Sun 1.9885e30.
            _value += Lunars * 7.342e+22;
        }

        if (!double.IsNaN(Earths))
        {
            _value += Earths * 5.9722E+24;
        }

        if (!double.IsNaN(Jupiters))
        {
            _value += Jupiters * 1.8982E+27;
        }

        if (!double.IsNaN(Suns))
        {
            _value += Suns * 1.9885E+30;
        }
    }

    public override bool IsValid()
    {
        return !double.IsNaN(_value) && _value > 0;
    }

    public override string ToNearest()
    {
        StringBuilder str = new StringBuilder();
        double mass = _value;
        // Negative totals print as Invalid; values at or below double.Epsilon print as 0 g.
        if (mass < 0)
        {
            return "Invalid";
        }

        if (mass <= double.Epsilon)
        {
            return "0 g";
        }

        // Up to 1 kg prints in grams, e.g. 0.25 kg gives "250.00 g"; then kilograms up to one
        // tonne.
        if (mass <= 1)
        {
            str.Append((_value * 1000.0).ToString("F2"));
            str.Append(" g");
            return str.ToString();
        }

        if (mass <= 1000.0)
        {
            str.Append(_value.ToString("F2"));
            str.Append(" kg");
            return str.ToString();
        }

        // Tonnes, kilotonnes and megatonnes each cover a factor of 1000, up to 1e12 kg.
        if (mass <= 1.0E+06)
        {
            str.Append((_value / 1000.0).ToString("F2"));
            str.Append(" t");
            return str.ToString();
        }

        if (mass <= 1.0E+09)
        {
            str.Append((_value / 1.0E+06).ToString("F2"));
            str.Append(" kt");
            return str.ToString();
        }

        if (mass <= 1.0E+12)
        {
            str.Append((_value / 1.0E+09).ToString("F2"));
            str.Append(" Mt");
            return str.ToString();
        }

        // Above 1e12 kg the next unit is Earth masses up to 1000 of them, so a lunar mass of
        // 7.342e22 kg prints as "0.01 Earth Masses".
        if (mass <= 5.9722E+27)
        {
            str.Append((_value / 5.9722E+24).ToString("F2"));
            str.Append(" Earth Masses");
            return str.ToString();
        }

        // Up to 100 Jupiter masses, then everything larger is given in solar masses.
        if (mass <= 1.8982E+29)
        {
            str.Append((_value / 1.8982E+27).ToString("F2"));
            str.Append(" Jupiter Masses");
            return str.ToString();
        }

        str.Append((_value / 1.9885E+30).ToString("F2"));
        str.Append(" Solar Masses");
        return str.ToString();
    }
}
