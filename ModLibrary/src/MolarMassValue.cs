/*
 * Molar mass read from g/mol and kg/mol attributes, summed into kg/mol on load and printed in
 * g/mol or kg/mol.
 */
using System.Text;
using System.Xml.Serialization;

namespace ModLibrary;

public class MolarMassValue : AdaptiveUnitValue, INearestString
{
    /// <summary>
    /// In g/mol
    /// </summary>
    [XmlAttribute("GPerMol")]
    public double GPerMol = double.NaN;

    /// <summary>
    /// In Kg/mol
    /// </summary>
    [XmlAttribute("KgPerMol")]
    public double KgPerMol = double.NaN;

    [XmlIgnore]
    private double _value = double.NaN;

    public MolarMassValue()
    {
    }

    public MolarMassValue(double molarMassKgPerMol) : this(Mod.Empty, molarMassKgPerMol)
    {
    }

    public MolarMassValue(Mod mod, double molarMassKgPerMol)
    {
        KgPerMol = molarMassKgPerMol;
        OnDataLoad(mod);
    }

    public sealed override void OnDataLoad(Mod mod)
    {
        SetValue();
    }

    public static implicit operator double(MolarMassValue f)
    {
        return f._value;
    }

    private void SetValue()
    {
        // Both attributes add; with neither set the value is 0, which IsValid rejects.
        _value = 0;
        if (!double.IsNaN(GPerMol))
        {
            // g/mol to kg/mol, e.g. 18 g/mol adds 0.018.
            _value += GPerMol * 0.001;
        }

        if (!double.IsNaN(KgPerMol))
        {
            _value += KgPerMol;
        }
    }

    public override bool IsValid()
    {
        return !double.IsNaN(_value) && _value > 0;
    }

    public override string ToNearest()
    {
        StringBuilder str = new StringBuilder();
        double m = _value;
        if (m < 0)
        {
            return "Invalid";
        }

        // Values at or below double.Epsilon print as 0 g/mol.
        if (m <= double.Epsilon)
        {
            return "0 g/mol";
        }

        // Below 1 kg/mol the value is shown in g/mol, so 0.018 prints "18.00 g/mol"; larger values
        // keep kg/mol with the "Kg/mol" label.
        if (m < 1)
        {
            str.Append((_value * 1000.0).ToString("F2"));
            str.Append(" g/mol");
            return str.ToString();
        }

        str.Append(_value.ToString("F2"));
        str.Append(" Kg/mol");
        return str.ToString();
    }
}
