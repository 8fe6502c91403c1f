/*
 * Maps an enum to and from a TOML string by member name. Deserialize returns default for values
 * that are not strings and for names Enum.TryParse rejects, which compares case-sensitively.
 */
using Tomlet.Models;

namespace ModLibrary;

public class TomlEnum<T> : TomlValue where T : struct, Enum
{
    public override string StringValue { get; }

    public override string SerializedValue { get; }

    public TomlValue Serialize(T t)
    {
        return new TomlString(t.ToString());
    }

    public T Deserialize(TomlValue value)
    {
        if (value is not TomlString tomlString)
        {
            return default;
        }

        if (Enum.TryParse<T>(tomlString.Value, out var result))
        {
            return result;
        }

        return default;
    }
}
