using System.Xml.Serialization;

namespace ModLibrary;

/// <summary>
/// A range read from the Min and Max attributes; valid when both are given.
/// </summary>
public class MinMaxValue : IModValue
{
    [XmlAttribute("Min")]
    public double Min = double.NaN;

    [XmlAttribute("Max")]
    public double Max = double.NaN;

    public bool IsValid()
    {
        return !double.IsNaN(Min) && !double.IsNaN(Max);
    }

    public void OnDataLoad(Mod mod)
    {
    }
}
