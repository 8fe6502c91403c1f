using System.Text;
using System.Xml.Serialization;

namespace ModLibrary;

/// <summary>
/// A size in bytes, shown in the largest unit that keeps the number at or above one, e.g.
/// "12.30 MB".
/// </summary>
public class ByteValue : AdaptiveUnitValue, INearestString
{
    [XmlAttribute("Bytes")]
    public long Bytes;

    public ByteValue()
    {
    }

    public ByteValue(Mod mod, long bytes)
    {
        Bytes = bytes;
        OnDataLoad(mod);
    }

    public override void OnDataLoad(Mod mod)
    {
    }

    public override bool IsValid()
    {
        return Bytes >= 0;
    }

    public override string ToNearest()
    {
        return ToNearest(Bytes).ToString();
    }

    /// <summary>
    /// Units step by 1024: 1536 gives "1.50 KB".
    /// </summary>
    public static StringBuilder ToNearest(long bytes)
    {
        string[] units = ["B", "KB", "MB", "GB", "TB", "PB"];
        double value = bytes;
        int unit = 0;
        while (Math.Abs(value) >= 1024 && unit < units.Length - 1)
        {
            value /= 1024;
            unit++;
        }

        StringBuilder str = new StringBuilder();
        str.Append(unit == 0 ? bytes.ToString() : value.ToString("F2"));
        str.Append(' ');
        str.Append(units[unit]);
        return str;
    }
}
