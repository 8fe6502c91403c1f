/*
 * Density read from kg/m³ and g/cm³ attributes, summed into one kg/m³ value on load, convertible
 * to double and printed in kg/m³.
 */
using System.Text;
using System.Xml.Serialization;

namespace ModLibrary;

public class DensityValue : AdaptiveUnitValue, INearestString
{
    /// <summary>
    /// In kg/m^3
    /// </summary>
    [XmlAttribute("KgPerM3")]
    public double KgPerM3 = double.NaN;

    /// <summary>
    /// In g/cm^3
    /// </summary>
    [XmlAttribute("GPerCm3")]
    public double GPerCm3 = double.NaN;

    [XmlIgnore]
    private double _value = double.NaN;

    public DensityValue()
    {
    }

    public DensityValue(double densityKgPerM3) : this(Mod.Empty, densityKgPerM3)
    {
    }

    public DensityValue(Mod mod, double densityKgPerM3)
    {
        KgPerM3 = densityKgPerM3;
        OnDataLoad(mod);
    }

    public sealed override void OnDataLoad(Mod mod)
    {
        SetValue();
    }

    public static implicit operator double(DensityValue f)
    {
        return f._value;
    }

    private void SetValue()
    {
        // Starting from 0 means a value with neither attribute loads as 0, which IsValid rejects,
        // rather than NaN.
        _value = 0;
        if (!double.IsNaN(KgPerM3))
        {
            _value += KgPerM3;
        }

        if (!double.IsNaN(GPerCm3))
        {
            // Multiplying by 0.001 kg per g and dividing by 0.000001 m³ per cm³ scales by 1000, so
            // 2.7 g/cm³ adds 2700 kg/m³.
            _value += GPerCm3 * 0.001 / 0.000001;
        }
    }

    public override bool IsValid()
    {
        return !double.IsNaN(_value) && _value > 0;
    }

    public override string ToNearest()
    {
        StringBuilder str = new StringBuilder();
        double density = _value;
        if (density < 0)
        {
            return "Invalid";
        }

        // Values at or below double.Epsilon print as 0 kg/m³.
        if (density <= double.Epsilon)
        {
            return "0 kg/m³";
        }

        //kilograms per cubic meter is already the most correct unit to use for this, so we have no elif chain.
        str.Append(_value.ToString("F0"));
        str.Append(" kg/m³");
        return str.ToString();
    }
}
