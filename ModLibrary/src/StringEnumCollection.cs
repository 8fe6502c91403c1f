/*
 * Uses the display names of an enum collection as plain strings. It can find a value by name
 * ignoring case, list all names and register a Tomlet mapper for the enum. Names are those set by
 * the base constructors, raw, prettified or mapped.
 */
using System.Text;
using Tomlet;
using Tomlet.Models;

namespace ModLibrary;

public class StringEnumCollection<TEnum> : EnumCollection<TEnum, string> where TEnum : struct, Enum, IConvertible
{
    public StringEnumCollection(bool toProper = true) : base(toProper)
    {
    }

    public StringEnumCollection(params EnumMapping<TEnum>[] input) : base(input)
    {
    }

    public override string GetNameFromIndex(int index)
    {
        return Names[index];
    }

    /// <summary>
    /// The mapper writes and reads member names through TomlEnum, not the display names in Names.
    /// </summary>
    public void RegisterMapper()
    {
        var tomlEnum = new TomlEnum<TEnum>();
        TomletMain.RegisterMapper<TEnum>(tomlEnum.Serialize, tomlEnum.Deserialize);
    }

    /// <summary>
    /// Returns default when no name matches, which looks the same as the member whose value is
    /// zero. TryGet lets callers tell the two apart.
    /// </summary>
    public TEnum GetValue(string stageString)
    {
        for (var i = 0; i < Length; i++)
        {
            if (string.Equals(Names[i], stageString, StringComparison.InvariantCultureIgnoreCase))
            {
                return Values[i];
            }
        }

        return default;
    }

    /// <summary>
    /// Joins names in array order. For example, three members give "A, B, C", and an empty enum
    /// gives "".
    /// </summary>
    public string PrintAll()
    {
        var builder = new StringBuilder();
        for (var i = 0; i < Length; i++)
        {
            if (i > 0)
            {
                builder.Append(", ");
            }

            builder.Append(Names[i]);
        }

        return builder.ToString();
    }

    /// <summary>
    /// Uses the same case-insensitive name match as GetValue, but also reports whether a match was
    /// found.
    /// </summary>
    public bool TryGet(string stageString, out TEnum o)
    {
        for (var i = 0; i < Length; i++)
        {
            if (string.Equals(Names[i], stageString, StringComparison.InvariantCultureIgnoreCase))
            {
                o = Values[i];
                return true;
            }
        }

        o = default;
        return false;
    }
}
