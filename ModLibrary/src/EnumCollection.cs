/*
 * Keeps an enum's values, names and int values in three arrays filled in the same order, so one
 * index picks a matching value, name and int. Subclasses decide what a name at an index becomes.
 * One constructor replaces chosen names with mappings and the other can pass every name through
 * ToProper. Lookups by value scan the int array from the start and return default when no member
 * matches.
 */
using System.Globalization;
using Ellatix.VulkanApi;
using Valdetor;

namespace ModLibrary;

public abstract class EnumCollection<TEnum, TString> where TEnum : struct, Enum, IConvertible
{
    /// <summary>
    /// Index i here matches Names[i] and _valuesAsInts[i]; lookups rely on this, so the three
    /// arrays must keep the same order.
    /// </summary>
    public TEnum[] Values;
    private readonly int[] _valuesAsInts;
    public readonly string[] Names;

    public abstract TString GetNameFromIndex(int index);

    public EnumCollection(params EnumMapping<TEnum>[] input)
    {
        Values = Enum.GetValues<TEnum>();
        Length = Values.Length;
        Names = Enum.GetNames<TEnum>();
        _valuesAsInts = (int[])Enum.GetValues(typeof(TEnum));
        foreach (var mapping in input)
        {
            // Looks up the mapping's position in Values, so the name lands at the index that Names
            // shares with that value.
            Names[Array.IndexOf(Values, mapping.EnumValue)] = mapping.StringValue;
        }
    }
    
    /// <summary>
    /// When toProper is false, Names keeps the raw member names unchanged.
    /// </summary>
    public EnumCollection(bool toProper = true)
    {
        Values = Enum.GetValues<TEnum>();
        Length = Values.Length;
        Names = Enum.GetNames<TEnum>();
        _valuesAsInts = (int[])Enum.GetValues(typeof(TEnum));
        if (toProper)
        {
            for (var i = 0; i < Values.Length; i++)
            {
                var value = Names[i];
                Names[i] = value.ToProper();
            }
        }
    }

    public int GetValueFromIndex(int index)
    {
        return _valuesAsInts[index];
    }

    public int GetValue(TEnum value)
    {
        return value.ToInt32(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// When two members share a value, the scan returns the name at the lower index, because it
    /// stops at the first match. For example, with A = 1 and B = 1, the value 1 gives A's name. A
    /// value that no member has gives default.
    /// </summary>
    public TString GetNameFromValue(int value, bool padded = false)
    {
        for (var i = 0; i < Length; i++)
        {
            if (_valuesAsInts[i] == value)
            {
                return GetNameFromIndex(i);
            }
        }

        return default;
    }

    public TString GetName(TEnum value)
    {
        // Converts to int first, then runs the same first-match scan as GetNameFromValue.
        var val = value.ToInt32(CultureInfo.InvariantCulture);
        for (var i = 0; i < Length; i++)
        {
            if (_valuesAsInts[i] == val)
            {
                return GetNameFromIndex(i);
            }
        }

        return default;
    }

    public int Length { get; }
}
