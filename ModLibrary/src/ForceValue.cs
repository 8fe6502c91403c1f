/*
 * Force read from N, kN and MN attributes, summed into newtons on load and printed in the unit
 * that fits the size.
 */
using System.Text;
using System.Xml.Serialization;

namespace ModLibrary;

public class ForceValue : AdaptiveUnitValue, INearestString
{
    /// <summary>
    /// In Newtons
    /// </summary>
    [XmlAttribute("N")]
    public double N = double.NaN;

    /// <summary>
    /// In kilonewtons
    /// </summary>
    [XmlAttribute("KN")]
    public double KN = double.NaN;

    /// <summary>
    /// In meganewtons
    /// </summary>
    [XmlAttribute("MN")]
    public double MN = double.NaN;

    [XmlIgnore]
    private double _value = double.NaN;

    public ForceValue()
    {
    }

    public ForceValue(double forceN) : this(Mod.Empty, forceN)
    {
    }

    public ForceValue(Mod mod, double forceN)
    {
        N = forceN;
        OnDataLoad(mod);
    }

    public sealed override void OnDataLoad(Mod mod)
    {
        SetValue();
    }

    public static implicit operator double(ForceValue f)
    {
        return f._value;
    }

    private void SetValue()
    {
        // Each set attribute adds in newtons, e.g. KN=2 and N=500 give 2500 N; with none set the
        // value is 0, which IsValid rejects.
        _value = 0;
        if (!double.IsNaN(N))
        {
            _value += N;
        }

        if (!double.IsNaN(KN))
        {
            _value += KN * 1000.0;
        }

        if (!double.IsNaN(MN))
        {
            _value += MN * 1e6;
        }
    }

    public override bool IsValid()
    {
        return !double.IsNaN(_value) && _value > 0;
    }

    public override string ToNearest()
    {
        StringBuilder str = new StringBuilder();
        double force = _value;
        if (force < 0)
        {
            return "Invalid";
        }

        // Values at or below double.Epsilon print as 0 N.
        if (force <= double.Epsilon)
        {
            return "0 N";
        }

        // Up to 1 kN prints in newtons, up to 1 MN in kilonewtons, above that in meganewtons; 2500
        // N gives "2.50 kN".
        if (force <= 1000.0)
        {
            str.Append(_value.ToString("F2"));
            str.Append(" N");
            return str.ToString();
        }

        if (force <= 1e6)
        {
            str.Append((_value / 1000).ToString("F2"));
            str.Append(" kN");
            return str.ToString();
        }

        str.Append((_value / 1e6).ToString("F2"));
        str.Append(" MN");
        return str.ToString();
    }

    /// <summary>
    /// Same newton value the implicit double conversion returns.
    /// </summary>
    public double GetNewtons()
    {
        return _value;
    }
}
