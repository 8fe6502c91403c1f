/*
 * Converts config values between typed form and text, using invariant-culture numbers joined by
 * commas so they can be read back. The Write methods turn vectors, quaternions, 4x4 matrices,
 * colors, enums and arrays into strings, and WriteObject picks one of them from the value's
 * runtime type. The Parse methods go the other way, and ParseObject picks one from a requested
 * Type. Parsers given empty or too-short input log a warning through Valdetor.App.Log and return a
 * default (zero, identity or white), while malformed numbers still throw from float.Parse or
 * double.Parse. ParseException is a plain Exception subclass that only carries a message.
 */
using System;
using Ellatix.Numerics;
using System.Globalization;
using Ellatix.Logging;
using Colorflow;
using Color = Colorflow.Color;
using Valdetor.IO;

// This class extends the math vector library to allow for proper configs read/save functionality
public class RWUtil
{
    // Vector writers
    public static string WriteVector(float2 vector)
    {
        // Invariant culture keeps '.' as the decimal point on every machine, which leaves ',' free
        // to act as the separator; for example (1.5, -2) is written as "1.5,-2", and ParseFloat2
        // splits it back on ','.
        return vector.X.ToString(CultureInfo.InvariantCulture) + "," + vector.Y.ToString(CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Uses the same "x,y" layout as the float2 overload; ParseDouble2 reads it back.
    /// </summary>
    public static string WriteVector(double2 vector)
    {
        return vector.X.ToString(CultureInfo.InvariantCulture) + "," + vector.Y.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Writes three comma-separated parts, which is the minimum ParseFloat3 and ParseDouble3
    /// accept.
    /// </summary>
    public static string WriteVector(float3 vector)
    {
        return vector.X.ToString(CultureInfo.InvariantCulture) + "," + vector.Y.ToString(CultureInfo.InvariantCulture) + "," + vector.Z.ToString(CultureInfo.InvariantCulture);
    }
    public static string WriteVector(double3 vector)
    {
        return vector.X.ToString(CultureInfo.InvariantCulture) + "," + vector.Y.ToString(CultureInfo.InvariantCulture) + "," + vector.Z.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The x,y,z,w order matches the argument order the four-part parsers pass to the constructor.
    /// </summary>
    public static string WriteVector(float4 vector)
    {
        return vector.X.ToString(CultureInfo.InvariantCulture) + "," + vector.Y.ToString(CultureInfo.InvariantCulture) + "," + vector.Z.ToString(CultureInfo.InvariantCulture) + "," + vector.W.ToString(CultureInfo.InvariantCulture);
    }
    public static string WriteVector(double4 vector)
    {
        return vector.X.ToString(CultureInfo.InvariantCulture) + "," + vector.Y.ToString(CultureInfo.InvariantCulture) + "," + vector.Z.ToString(CultureInfo.InvariantCulture) + "," + vector.W.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Writes X,Y,Z,W in the order ParseFloatQuat hands the parts to the floatQuat constructor.
    /// </summary>
    public static string WriteFloatQuat(floatQuat quaternion)
    {
        return quaternion.X.ToString(CultureInfo.InvariantCulture) + "," + quaternion.Y.ToString(CultureInfo.InvariantCulture) + "," + quaternion.Z.ToString(CultureInfo.InvariantCulture) + "," + quaternion.W.ToString(CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// This overload takes a doubleQuat despite its name; ParseDoubleQuat is the matching reader.
    /// </summary>
    public static string WriteFloatQuat(doubleQuat quaternion)
    {
        return quaternion.X.ToString(CultureInfo.InvariantCulture) + "," + quaternion.Y.ToString(CultureInfo.InvariantCulture) + "," + quaternion.Z.ToString(CultureInfo.InvariantCulture) + "," + quaternion.W.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Writes the matrix row by row (M11..M14 first), with commas inside a row and " | " between
    /// rows; an identity matrix becomes "1,0,0,0 | 0,1,0,0 | 0,0,1,0 | 0,0,0,1".
    /// </summary>
    public static string WriteFloat4x4(float4x4 matrix)
    {
        return matrix.M11.ToString(CultureInfo.InvariantCulture) + "," + matrix.M12.ToString(CultureInfo.InvariantCulture) + "," + matrix.M13.ToString(CultureInfo.InvariantCulture) + "," + matrix.M14.ToString(CultureInfo.InvariantCulture) + " | "
            + matrix.M21.ToString(CultureInfo.InvariantCulture) + "," + matrix.M22.ToString(CultureInfo.InvariantCulture) + "," + matrix.M23.ToString(CultureInfo.InvariantCulture) + "," + matrix.M24.ToString(CultureInfo.InvariantCulture) + " | "
            + matrix.M31.ToString(CultureInfo.InvariantCulture) + "," + matrix.M32.ToString(CultureInfo.InvariantCulture) + "," + matrix.M33.ToString(CultureInfo.InvariantCulture) + "," + matrix.M34.ToString(CultureInfo.InvariantCulture) + " | "
            + matrix.M41.ToString(CultureInfo.InvariantCulture) + "," + matrix.M42.ToString(CultureInfo.InvariantCulture) + "," + matrix.M43.ToString(CultureInfo.InvariantCulture) + "," + matrix.M44.ToString(CultureInfo.InvariantCulture);
    }
    public static string WriteDouble4x4(double4x4 matrix)
    {
        return matrix.M11.ToString(CultureInfo.InvariantCulture) + "," + matrix.M12.ToString(CultureInfo.InvariantCulture) + "," + matrix.M13.ToString(CultureInfo.InvariantCulture) + "," + matrix.M14.ToString(CultureInfo.InvariantCulture) + " | "
            + matrix.M21.ToString(CultureInfo.InvariantCulture) + "," + matrix.M22.ToString(CultureInfo.InvariantCulture) + "," + matrix.M23.ToString(CultureInfo.InvariantCulture) + "," + matrix.M24.ToString(CultureInfo.InvariantCulture) + " | "
            + matrix.M31.ToString(CultureInfo.InvariantCulture) + "," + matrix.M32.ToString(CultureInfo.InvariantCulture) + "," + matrix.M33.ToString(CultureInfo.InvariantCulture) + "," + matrix.M34.ToString(CultureInfo.InvariantCulture) + " | "
            + matrix.M41.ToString(CultureInfo.InvariantCulture) + "," + matrix.M42.ToString(CultureInfo.InvariantCulture) + "," + matrix.M43.ToString(CultureInfo.InvariantCulture) + "," + matrix.M44.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Always writes four parts, R,G,B,A, which fits ParseColor's three-to-four part range.
    /// </summary>
    public static string WriteColor(Color color)
    {
        return color.R.ToString(CultureInfo.InvariantCulture) + "," + color.G.ToString(CultureInfo.InvariantCulture) + "," + color.B.ToString(CultureInfo.InvariantCulture) + "," + color.A.ToString(CultureInfo.InvariantCulture);
    }

    public static string WriteEnum(System.Enum en)
    {
        // Enum.ToString gives the member name, or the number for a value with no defined name;
        // Enum.Parse in ParseEnum accepts either form.
        return en.ToString();
    }

    /// <summary>
    /// The IConvertible constraint only restricts T; each element is still written with its plain
    /// ToString.
    /// </summary>
    public static string WriteArray<T>(T[] array) where T : IConvertible
    {
        string res = string.Empty;

        for(int i = 0; i < array.Length; ++i)
        {
            res += array[i].ToString();
            // The separator goes only between elements, so {1,2,3} becomes "1; 2; 3" and
            // ParseArray trims the spaces. An empty array becomes "", which ParseArray returns as
            // null.
            if (i < array.Length - 1) res += "; ";
        }

        return res;
    }

    public static string WriteObject(object value, Type ofType)
    {
        // The branch is chosen from the runtime type of value, not from ofType; a null value or an
        // unlisted type reaches default and yields null.
        switch(value)
        {
            // Produces "True" or "False", which bool.TryParse in ParseObject accepts because it
            // ignores case.
            case bool val: return val.ToString();
            case byte val: return val.ToString();
            case sbyte val: return val.ToString();
            case char val: return val.ToString();
            case string val: return val;
            case decimal val: return val.ToString(CultureInfo.InvariantCulture);
            case double val: return val.ToString(CultureInfo.InvariantCulture);
            case float val: return val.ToString(CultureInfo.InvariantCulture);
            case int val: return val.ToString(CultureInfo.InvariantCulture);
            case uint val: return val.ToString(CultureInfo.InvariantCulture);
            case long val: return val.ToString(CultureInfo.InvariantCulture);
            case ulong val: return val.ToString(CultureInfo.InvariantCulture);
            case short val: return val.ToString(CultureInfo.InvariantCulture);
            case ushort val: return val.ToString(CultureInfo.InvariantCulture);
            case System.Enum val:
            {
                // Only when the declared type is System.Enum itself is the underlying number
                // written; a field typed as a concrete enum gets the member name.
                if (ofType == typeof(System.Enum)) return ((int)(object)val).ToString(CultureInfo.InvariantCulture);
                return WriteEnum(val);
            }

            case float2 val: return WriteVector(val);
            case double2 val: return WriteVector(val);

            case float3 val: return WriteVector(val);
            case double3 val: return WriteVector(val);

            case float4 val: return WriteVector(val);
            case double4 val: return WriteVector(val);

            case floatQuat val: return WriteFloatQuat(val);
            case doubleQuat val: return WriteFloatQuat(val);

            case float4x4 val: return WriteFloat4x4(val);
            case double4x4 val: return WriteDouble4x4(val);

            case Color val: return WriteColor(val);
            
            // The "o" round-trip format keeps fractional seconds and kind information; ParseObject
            // reads it back with DateTime.TryParse.
            case DateTime val: return val.ToString("o");
            default: return null;
        }
    }



    // Vector parsers
    public static float2 ParseFloat2(string vectorString)
    {
        // Null or empty input returns Zero without a warning; only input with too few parts logs
        // one.
        if (string.IsNullOrEmpty(vectorString)) return float2.Zero;
        string[] split = vectorString.Split(',');

        // Only a lower bound is checked, so "1,2,3" reads as (1,2) and the extra part is ignored.
        if(split.Length < 2)
        {
            Valdetor.App.Log.Warning("WARNING: float2 entry is nor formatted properly! proper format for float2s is x,y");
            return float2.Zero;
        }

        // float.Parse throws FormatException for a non-numeric part such as "1,a", and nothing
        // here catches it.
        return new float2(float.Parse(split[0], CultureInfo.InvariantCulture), float.Parse(split[1], CultureInfo.InvariantCulture));
    }
    /// <summary>
    /// Has no null or empty check, so float.Parse throws ArgumentNullException or FormatException
    /// instead of returning a default.
    /// </summary>
    public static float2 ParseFloat2(string x, string y)
    {
        return new float2(float.Parse(x, CultureInfo.InvariantCulture), float.Parse(y, CultureInfo.InvariantCulture));
    }

    public static double2 ParseDouble2(string vectorString)
    {
        // The invariant "x,y" that WriteVector gives; anything else gives double2.Zero.
        CfgParseUtil.TryParseDouble2(vectorString, out double2 res);
        return res;
    }

    public static float3 ParseFloat3(string vectorString)
    {
        if (string.IsNullOrEmpty(vectorString)) return float3.Zero;
        string[] split = vectorString.Split(',');

        // Follows the same rule as ParseFloat2 with three parts: fewer gives Zero and a warning,
        // extra parts are ignored.
        if (split.Length < 3)
        {
            Valdetor.App.Log.Warning("WARNING: float3 entry is nor formatted properly! proper format for float3s is x,y,z");
            return float3.Zero;
        }

        return new float3(float.Parse(split[0], CultureInfo.InvariantCulture), float.Parse(split[1], CultureInfo.InvariantCulture), float.Parse(split[2], CultureInfo.InvariantCulture));
    }
    public static float3 ParseFloat3(string x, string y, string z)
    {
        return new float3(float.Parse(x, CultureInfo.InvariantCulture), float.Parse(y, CultureInfo.InvariantCulture), float.Parse(z, CultureInfo.InvariantCulture));
    }



    public static double3 ParseDouble3(string vectorString)
    {
        if (string.IsNullOrEmpty(vectorString)) return double3.Zero;
        string[] split = vectorString.Split(',');

        if (split.Length < 3)
        {
            Valdetor.App.Log.Warning("WARNING: double3 entry is nor formatted properly! proper format for float3s is x,y,z");
            return double3.Zero;
        }

        // Parses the parts as double, so values written by the double3 WriteVector overload keep
        // their precision.
        return new double3(double.Parse(split[0], CultureInfo.InvariantCulture), double.Parse(split[1], CultureInfo.InvariantCulture), double.Parse(split[2], CultureInfo.InvariantCulture));
    }
    public static double3 ParseDouble3(string x, string y, string z)
    {
        return new double3(double.Parse(x, CultureInfo.InvariantCulture), double.Parse(y, CultureInfo.InvariantCulture), double.Parse(z, CultureInfo.InvariantCulture));
    }



    public static float4 ParseFloat4(string vectorString)
    {
        if (string.IsNullOrEmpty(vectorString)) return float4.Zero;
        string[] split = vectorString.Split(',');

        if (split.Length < 4)
        {
            Valdetor.App.Log.Warning("WARNING: float4 entry is nor formatted properly! proper format for float4s is x,y,z,w");
            return float4.Zero;
        }

        return new float4(float.Parse(split[0], CultureInfo.InvariantCulture), float.Parse(split[1], CultureInfo.InvariantCulture), float.Parse(split[2], CultureInfo.InvariantCulture), float.Parse(split[3], CultureInfo.InvariantCulture));
    }
    public static float4 ParseFloat4(string x, string y, string z, string w)
    {
        return new float4(float.Parse(x, CultureInfo.InvariantCulture), float.Parse(y, CultureInfo.InvariantCulture), float.Parse(z, CultureInfo.InvariantCulture), float.Parse(w, CultureInfo.InvariantCulture));
    }



    public static double4 ParseDouble4(string vectorString)
    {
        // The invariant "x,y,z,w" that WriteVector gives; anything else gives double4.Zero.
        CfgParseUtil.TryParseDouble4(vectorString, out double4 res);
        return res;
    }

    public static floatQuat ParseFloatQuat(string quaternionString)
    {
        // Returns Identity rather than an all-zero value, so a missing entry means no rotation; an
        // all-zero quaternion does not describe one.
        if (string.IsNullOrEmpty(quaternionString)) return floatQuat.Identity;
        string[] split = quaternionString.Split(',');

        if (split.Length < 4)
        {
            Valdetor.App.Log.Warning("WARNING: floatQuat entry is nor formatted properly! proper format for floatQuat is x,y,z,w");
            return floatQuat.Identity;
        }

        return new floatQuat(float.Parse(split[0], CultureInfo.InvariantCulture), float.Parse(split[1], CultureInfo.InvariantCulture), float.Parse(split[2], CultureInfo.InvariantCulture), float.Parse(split[3], CultureInfo.InvariantCulture));
    }
    public static floatQuat ParseFloatQuat(string x, string y, string z, string w)
    {
        return new floatQuat(float.Parse(x, CultureInfo.InvariantCulture), float.Parse(y, CultureInfo.InvariantCulture), float.Parse(z, CultureInfo.InvariantCulture), float.Parse(w, CultureInfo.InvariantCulture));
    }

    public static doubleQuat ParseDoubleQuat(string quaternionString)
    {
        if (string.IsNullOrEmpty(quaternionString)) return doubleQuat.Identity;
        string[] split = quaternionString.Split(',');

        if (split.Length < 4)
        {
            Valdetor.App.Log.Warning("WARNING: doubleQuat entry is nor formatted properly! proper format for doubleQuat is x,y,z,w");
            return doubleQuat.Identity;
        }

        return new doubleQuat(double.Parse(split[0], CultureInfo.InvariantCulture), double.Parse(split[1], CultureInfo.InvariantCulture), double.Parse(split[2], CultureInfo.InvariantCulture), double.Parse(split[3], CultureInfo.InvariantCulture));
    }
    public static doubleQuat ParseDoubleQuat(string x, string y, string z, string w)
    {
        return new doubleQuat(double.Parse(x, CultureInfo.InvariantCulture), double.Parse(y, CultureInfo.InvariantCulture), double.Parse(z, CultureInfo.InvariantCulture), double.Parse(w, CultureInfo.InvariantCulture));
    }

    public static float4x4 ParseFloat4x4(string str)
    {
        // Empty input is handled here as identity before the call; the bool from TryParseFloat4x4
        // is discarded, so res is returned as the call leaves it.
        if (string.IsNullOrEmpty(str)) return float4x4.Identity;

        CfgParseUtil.TryParseFloat4x4(str, out float4x4 res);
        return res;
    }

    public static double4x4 ParseDouble4x4(string str)
    {
        // Uses the same identity default and discarded result as ParseFloat4x4.
        if (string.IsNullOrEmpty(str)) return double4x4.Identity;

        CfgParseUtil.TryParseDouble4x4(str, out double4x4 res);
        return res;
    }

    public static T[] ParseArray<T>(string arrayString, Func<string,T> parser)
    {
        // Empty input returns null, not an empty array, so callers must handle null.
        if (string.IsNullOrEmpty(arrayString)) return null;
        // Splits on ';' alone, and each piece is trimmed, so "1;2" and "1; 2" both give two items.
        string[] split = arrayString.Split(';');

        // Makes one slot per piece; a trailing ';' adds an empty last piece, which the parser
        // receives as "".
        T[] output = new T[split.Length];

        for (int i = 0; i < split.Length; ++i)
            output[i] = parser(split[i].Trim());

        return output;
    }

    public static Color ParseColor(string str)
    {
        if (string.IsNullOrEmpty(str)) return Color.White;
        // Splits on comma, space and tab and drops empty entries, so "1, 0.5, 0" and "1 0.5 0"
        // both give three parts.
        string[] split = str.Split(new char[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

        // Five or more parts are rejected as well as two or fewer; both cases warn and return
        // White.
        if (split.Length < 3 || split.Length > 4)
        {
            Valdetor.App.Log.Warning("WARNING: Color entry is not formatted properly! Proper format for Colors is r,g,b{,a}");
            return Color.White;
        }

        // With three parts, the three-argument Color constructor is used.
        if (split.Length == 3)
            return new Color(float.Parse(split[0], CultureInfo.InvariantCulture), float.Parse(split[1], CultureInfo.InvariantCulture), float.Parse(split[2], CultureInfo.InvariantCulture));
        return new Color(float.Parse(split[0], CultureInfo.InvariantCulture), float.Parse(split[1], CultureInfo.InvariantCulture), float.Parse(split[2], CultureInfo.InvariantCulture), float.Parse(split[3], CultureInfo.InvariantCulture));
    }

    public static System.Enum ParseEnum(System.Type enumType, string vectorString)
    {
        // Enum.Parse is case-sensitive here and accepts a name or a numeric string; it throws on
        // an unknown name or null input, so unlike the number cases in ParseObject this path does
        // not yield null.
        return (System.Enum)Enum.Parse(enumType, vectorString);
    }

    /// <summary>
    /// Dispatches on fieldType: a number or bool that fails TryParse yields null, vector-like types
    /// fall back to their parser's default, and an unknown type yields null.
    /// </summary>
    public static object ParseObject(Type fieldType, string value)
    {
        // Enums first: GetTypeCode gives an enum's underlying type, so the switch would read the
        // member name as a number.
        if (fieldType.IsEnum) return RWUtil.ParseEnum(fieldType, value);
        // For a primitive the TypeCode identifies it directly; structs from the math and color
        // libraries all report TypeCode.Object.
        switch (Type.GetTypeCode(fieldType))
        {
            // The ternary boxes the parsed value, or yields null when TryParse fails, so the
            // caller can tell a failure from a default value.
            case TypeCode.Boolean: return bool.TryParse(value, out bool boolVal) ? boolVal : null;
            case TypeCode.Byte: return byte.TryParse(value, out byte byteVal) ? byteVal : null;
            case TypeCode.SByte: return sbyte.TryParse(value, out sbyte sbyteVal) ? sbyteVal : null;
            case TypeCode.Char: return char.TryParse(value, out char charVal) ? charVal : null;
            case TypeCode.Int16: return short.TryParse(value, out short shortVal) ? shortVal : null;
            case TypeCode.UInt16: return ushort.TryParse(value, out ushort ushortVal) ? ushortVal : null;
            case TypeCode.Int32: return int.TryParse(value, out int intVal) ? intVal : null;
            case TypeCode.UInt32: return uint.TryParse(value, out uint uintVal) ? uintVal : null;
            case TypeCode.Int64: return long.TryParse(value, out long longVal) ? longVal : null;
            case TypeCode.UInt64: return ulong.TryParse(value, out ulong ulongVal) ? ulongVal : null;
            // AllowThousands makes "1,234.5" parse as 1234.5, so a comma in a float or double
            // field is read as grouping, not as a separator.
            case TypeCode.Single: return float.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out float floatVal) ? floatVal : null;
            case TypeCode.Double: return double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double doubleVal) ? doubleVal : null;
            // NumberStyles.Number has no AllowExponent, so "1e3" fails here and returns null,
            // while the float and double cases accept it.
            case TypeCode.Decimal: return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal decimalVal) ? decimalVal : null;
            case TypeCode.DateTime: return DateTime.TryParse(value, out DateTime dateVal) ? dateVal : null;
            // The string is returned unchanged, so a null value passes through as null.
            case TypeCode.String: return value;
            case TypeCode.Object:
            {
                // Types are compared exactly, so the first match selects the parser; a type not
                // listed falls through to null.
                if (fieldType == typeof(float2)) return RWUtil.ParseFloat2(value);
                if (fieldType == typeof(double2)) return RWUtil.ParseDouble2(value);

                if (fieldType == typeof(float3)) return RWUtil.ParseFloat3(value);
                if (fieldType == typeof(double3)) return RWUtil.ParseDouble3(value);

                if (fieldType == typeof(float4)) return RWUtil.ParseFloat4(value);
                if (fieldType == typeof(double4)) return RWUtil.ParseDouble4(value);

                if (fieldType == typeof(floatQuat)) return RWUtil.ParseFloatQuat(value);
                if (fieldType == typeof(doubleQuat)) return RWUtil.ParseDoubleQuat(value);

                if (fieldType == typeof(float4x4)) return RWUtil.ParseFloat4x4(value);
                if (fieldType == typeof(double4x4)) return RWUtil.ParseDouble4x4(value);

                if (fieldType == typeof(Color)) return RWUtil.ParseColor(value);
                return null;
            }

            // Reached for TypeCode values with no case, such as DBNull and Empty.
            default: return null;
        }
    }
}

/// <summary>
/// Adds nothing beyond passing the message to the Exception base.
/// </summary>
public class ParseException : Exception
{
    public ParseException(string message) : base(message) { }
}
