/*
 * Holds shared name tables for enums used across the library, and turns text such as "1,500 km" or
 * "3 days" into a number and a unit enum. The generic TryParse pulls the number and unit word out
 * with a regex. It then hands the unit word to a parser delegate, or to Enum.Parse when the
 * delegate is null. The distance and time overloads just pick the matching unit parser.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Threading;
using Ellatix.GlfwApi;
using Ellatix.VulkanApi;

namespace ModLibrary;

public readonly struct EnumMapping<T> where T : struct, Enum, IConvertible
{
    public readonly T EnumValue;
    public readonly string StringValue;

    public EnumMapping(T enumValue, string stringValue)
    {
        EnumValue = enumValue;
        StringValue = stringValue;
    }
}

public static class EnumCollections
{
    /// <summary>
    /// Built once when the class is first used. Passing true gives names prettified by ToProper,
    /// while false keeps the raw member names, as for formats and keys.
    /// </summary>
    public static readonly StringEnumCollection<VkShaderStageFlags> ShaderStages = new(true);
    public static readonly StringEnumCollection<ThreadPriority> ThreadPriorities = new(true);
    public static readonly StringEnumCollection<DistanceUnit> DistanceUnits = new(true);
    public static readonly StringEnumCollection<TimeUnit> TimeUnits = new(true);
    public static readonly StringEnumCollection<VkFormat> TextureFormats = new(false);
    public static readonly StringEnumCollection<GlfwKey> GlfwKeys = new(false);
    public static readonly StringEnumCollection<GlfwModifier> GlfwModifiers = new(false);
    public static readonly StringEnumCollection<GlfwMouseButton> MouseButtons = new(true);

    /// <summary>
    /// Drops one trailing 's' so the plural and singular forms both match: "hours" becomes "hour"
    /// and then Hours. Matching is case-sensitive, and any other word gives TimeUnit.Undefined.
    /// </summary>
    public static TimeUnit ParseTimeUnits(string unit)
    {
        if (unit.EndsWith('s'))
        {
            unit = unit[..^1];
        }

        return unit switch
        {
            "second" => TimeUnit.Seconds,
            "minute" => TimeUnit.Minutes,
            "hour" => TimeUnit.Hours,
            "day" => TimeUnit.Days,
            "week" => TimeUnit.Weeks,
            "month" => TimeUnit.Months,
            "year" => TimeUnit.Years,
            _ => TimeUnit.Undefined
        };
    }

    /// <summary>
    /// The 's' is stripped before lowercasing, so "ms" becomes "m" and maps to meters, but an
    /// upper-case trailing 'S' is kept. Unknown words are logged and treated as meters rather than
    /// failing.
    /// </summary>
    public static DistanceUnit ParseDistanceUnit(string unit)
    {
        if (unit.EndsWith('s'))
        {
            unit = unit[..^1];
        }
        
        switch (unit.ToLower())
        {
            case "meter":
            case "m":
                return DistanceUnit.Meters;
            case "km":
                return DistanceUnit.Kilometers;
            case "au":
                return DistanceUnit.AstronomicalUnits;
            case "ly":
                return DistanceUnit.LightYears;
        }

        Log.Error($"unknown unit '{unit}' for ParseDistanceUnit, falling back to meters");
        return DistanceUnit.Meters;
    }

    public static bool TryParse<TValue>(string input, out TValue value, out DistanceUnit unit) where TValue : struct, IComparable<TValue>, IFormattable
    {
        return TryParse(input, out value, out unit, ParseDistanceUnit);
    }
    
    public static bool TryParse<TValue>(string input, out TValue value, out TimeUnit unit) where TValue : struct, IComparable<TValue>, IFormattable
    {
        return TryParse(input, out value, out unit, ParseTimeUnits);
    }

    /// <summary>
    /// Always returns true once the regex matches. If the unit text cannot be read, the parser
    /// picks the result, or Enum.Parse throws.
    /// </summary>
    public static bool TryParse<TValue, TUnit>(string input, out TValue value, out TUnit unit, Func<string, TUnit> parser) where TValue : struct, IComparable<TValue>, IFormattable where TUnit : Enum
    {
        // The match is not anchored, so text around the value is ignored. Group 1 takes digits
        // with commas and an optional decimal part, and group 2 takes letters with an optional
        // slash or backslash part. For example, "1,500.5 km" gives "1,500.5" and "km".
        var match = Regex.Match(input, @"([\d,]+\.?\d*)\s*([a-zA-Z]+(?:[\\/][a-zA-Z]+)?)", RegexOptions.IgnoreCase);
        if (!match.Success)
        {
            Log.Error("invalid altitude format, expected NUMBER UNIT");
            value = default;
            unit = default;
            return false;
        }

        // Commas are thousands separators, so "1,500.5" parses as 1500.5 under the invariant
        // culture.
        var numberString = match.Groups[1].Value.Replace(",", "");
        var number = double.Parse(numberString, CultureInfo.InvariantCulture);
        // The double is converted to TValue through Convert.ChangeType. Integer targets therefore
        // take Convert's rounding, so 2.5 becomes 2 and 3.5 becomes 4.
        value = (TValue)Convert.ChangeType(number, typeof(TValue));
        var unitString = match.Groups[2].Value.ToLower().Trim();
        if (parser != null)
        {
            unit = parser(unitString);
            return true; 
        }
        
        // With no parser, the lowered unit text must name a member of TUnit, ignoring case, or
        // Enum.Parse throws.
        unit = (TUnit)Enum.Parse(typeof(TUnit), unitString, true);
        return true; 
    }
}
