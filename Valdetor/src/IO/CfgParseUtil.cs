/*
 * Turns configuration text into Ellatix.Numerics vectors, quaternions and matrices and into
 * Colorflow colors. Every parser first splits the text through ParseArray, which trims each piece.
 * It then reads each piece with the invariant culture and builds the value only when every piece
 * parses. On any failure the out value is set to a fixed fallback: zero for vectors, identity for
 * quaternions and matrices, white for colors. The matrix parsers split rows on '|' and hand each
 * row to the four-component vector parser.
 */
using Ellatix.Numerics;
using Colorflow;
using System.Globalization;
using Color = Colorflow.Color;

namespace Valdetor.IO;

public static class CfgParseUtil
{
    /// <summary>
    /// Default separator set that ParseArray swaps in when the caller passes none; the vector,
    /// quaternion and color parsers depend on it, and the matrix parsers depend on it for each row.
    /// </summary>
    private static readonly char[] comma = [','];
    
    /// <summary>
    /// Drops only zero-length pieces, so "1,,2" yields two parts. A piece holding only spaces is
    /// not zero-length when the split runs, so "1, ,2" yields three parts with an empty middle one
    /// after trimming, and that empty part then fails the numeric parse in the callers.
    /// </summary>
    public static string[] ParseArray(string text, params char[] separators)
        => ParseArray(text, StringSplitOptions.RemoveEmptyEntries, separators);

    public static string[] ParseArray(string text, StringSplitOptions options, params char[] separators)
    {
        // Null and empty text give an empty array instead of throwing, so every TryParse caller
        // sees a count mismatch and returns false.
        if (String.IsNullOrEmpty(text))
            return new string[0];
        // Falls back to the comma because an empty separator array would make String.Split break
        // on whitespace instead.
        if (separators.Length == 0)
            separators = comma;
        
        var result = text.Split(separators, options);
        // Trimming runs after the split whatever the options are, so " 1 , 2 " becomes "1" and "2"
        // even when the options do not ask for trimming.
        for (var i = 0; i < result.Length; i++)
            result[i] = result[i].Trim();
        return result;
    }
    
    /// <summary>
    /// Needs exactly three comma-separated numbers: "1,2,3,4" fails instead of being cut short.
    /// Numbers are parsed with the invariant culture. Commas are split off before parsing, so a comma
    /// can never act as a decimal separator here.
    /// </summary>
    public static bool TryParseFloat3(string text, out float3 result)
    {
        var parts = ParseArray(text);
        if (parts.Length != 3)
        {
            result = float3.Zero;
            return false;
        }

        // Components are parsed left to right, and the first failure returns at once with result
        // reset to zero, so no partly parsed value escapes; "1,x,3" returns false with
        // float3.Zero.
        if (!float.TryParse(parts[0], CultureInfo.InvariantCulture, out var x))
        {
            result = float3.Zero;
            return false;
        }
        if (!float.TryParse(parts[1], CultureInfo.InvariantCulture, out var y))
        {
            result = float3.Zero;
            return false;
        }        
        if (!float.TryParse(parts[2], CultureInfo.InvariantCulture, out var z))
        {
            result = float3.Zero;
            return false;
        }
        result = new float3(x, y, z);
        return true;
    }
    
    /// <summary>
    /// Double-precision twin of TryParseFloat3, with the same exact-three count, invariant-culture
    /// parsing and zero fallback.
    /// </summary>
    public static bool TryParseDouble3(string text, out double3 result)
    {
        var parts = ParseArray(text);
        if (parts.Length != 3)
        {
            result = double3.Zero;
            return false;
        }

        if (!double.TryParse(parts[0], CultureInfo.InvariantCulture, out var x))
        {
            result = double3.Zero;
            return false;
        }
        if (!double.TryParse(parts[1], CultureInfo.InvariantCulture, out var y))
        {
            result = double3.Zero;
            return false;
        }        
        if (!double.TryParse(parts[2], CultureInfo.InvariantCulture, out var z))
        {
            result = double3.Zero;
            return false;
        }
        result = new double3(x, y, z);
        return true;
    }

    /// <summary>
    /// The count must be exactly two, so "1,2,3" fails rather than yielding the first two numbers.
    /// </summary>
    public static bool TryParseFloat2(string text, out float2 result)
    {
        var parts = ParseArray(text);
        if (parts.Length != 2)
        {
            result = float2.Zero;
            return false;
        }

        if (!float.TryParse(parts[0], CultureInfo.InvariantCulture, out var x))
        {
            result = float2.Zero;
            return false;
        }
        if (!float.TryParse(parts[1], CultureInfo.InvariantCulture, out var y))
        {
            result = float2.Zero;
            return false;
        }

        result = new float2(x, y);
        return true;
    }
    
    public static bool TryParseDouble2(string text, out double2 result)
    {
        var parts = ParseArray(text);
        if (parts.Length != 2)
        {
            result = double2.Zero;
            return false;
        }

        if (!double.TryParse(parts[0], CultureInfo.InvariantCulture, out var x))
        {
            result = double2.Zero;
            return false;
        }
        if (!double.TryParse(parts[1], CultureInfo.InvariantCulture, out var y))
        {
            result = double2.Zero;
            return false;
        }

        result = new double2(x, y);
        return true;
    }        
    
    /// <summary>
    /// Also reads each row for TryParseFloat4x4, so any change to its separator or count rule
    /// changes what matrix rows accept.
    /// </summary>
    public static bool TryParseFloat4(string text, out float4 result)
    {
        var parts = ParseArray(text);
        if (parts.Length != 4)
        {
            result = float4.Zero;
            return false;
        }

        if (!float.TryParse(parts[0], CultureInfo.InvariantCulture, out var x))
        {
            result = float4.Zero;
            return false;
        }
        if (!float.TryParse(parts[1], CultureInfo.InvariantCulture, out var y))
        {
            result = float4.Zero;
            return false;
        }
        if (!float.TryParse(parts[2], CultureInfo.InvariantCulture, out var z))
        {
            result = float4.Zero;
            return false;
        }
        if (!float.TryParse(parts[3], CultureInfo.InvariantCulture, out var w))
        {
            result = float4.Zero;
            return false;
        }

        result = new float4(x, y, z, w);
        return true;
    }
    
    /// <summary>
    /// Row reader for TryParseDouble4x4; it keeps the same exact-four count and zero fallback as
    /// TryParseFloat4.
    /// </summary>
    public static bool TryParseDouble4(string text, out double4 result)
    {
        var parts = ParseArray(text);
        if (parts.Length != 4)
        {
            result = double4.Zero;
            return false;
        }

        if (!double.TryParse(parts[0], CultureInfo.InvariantCulture, out var x))
        {
            result = double4.Zero;
            return false;
        }
        if (!double.TryParse(parts[1], CultureInfo.InvariantCulture, out var y))
        {
            result = double4.Zero;
            return false;
        }
        if (!double.TryParse(parts[2], CultureInfo.InvariantCulture, out var z))
        {
            result = double4.Zero;
            return false;
        }
        if (!double.TryParse(parts[3], CultureInfo.InvariantCulture, out var w))
        {
            result = double4.Zero;
            return false;
        }

        result = new double4(x, y, z, w);
        return true;
    }

    /// <summary>
    /// Components go to the constructor in x, y, z, w order as read. Failure yields Identity rather
    /// than a zero quaternion, unlike the vector parsers.
    /// </summary>
    public static bool TryParseFloatQuat(string text, out floatQuat result)
    {
        var parts = ParseArray(text);
        if (parts.Length != 4)
        {
            result = floatQuat.Identity;
            return false;
        }

        if (!float.TryParse(parts[0], CultureInfo.InvariantCulture, out var x))
        {
            result = floatQuat.Identity;
            return false;
        }
        if (!float.TryParse(parts[1], CultureInfo.InvariantCulture, out var y))
        {
            result = floatQuat.Identity;
            return false;
        }
        if (!float.TryParse(parts[2], CultureInfo.InvariantCulture, out var z))
        {
            result = floatQuat.Identity;
            return false;
        }
        if (!float.TryParse(parts[3], CultureInfo.InvariantCulture, out var w))
        {
            result = floatQuat.Identity;
            return false;
        }

        result = new floatQuat(x, y, z, w);
        return true;
    }
    
    /// <summary>
    /// Double-precision twin of TryParseFloatQuat, with the same order, exact-four count and
    /// Identity fallback.
    /// </summary>
    public static bool TryParseDoubleQuat(string text, out doubleQuat result)
    {
        var parts = ParseArray(text);
        if (parts.Length != 4)
        {
            result = doubleQuat.Identity;
            return false;
        }

        if (!double.TryParse(parts[0], CultureInfo.InvariantCulture, out var x))
        {
            result = doubleQuat.Identity;
            return false;
        }
        if (!double.TryParse(parts[1], CultureInfo.InvariantCulture, out var y))
        {
            result = doubleQuat.Identity;
            return false;
        }
        if (!double.TryParse(parts[2], CultureInfo.InvariantCulture, out var z))
        {
            result = doubleQuat.Identity;
            return false;
        }
        if (!double.TryParse(parts[3], CultureInfo.InvariantCulture, out var w))
        {
            result = doubleQuat.Identity;
            return false;
        }

        result = new doubleQuat(x, y, z, w);
        return true;
    }

    /// <summary>
    /// Three parts are read as red, green and blue, and four parts add alpha; any other count,
    /// including empty text, returns false with white. Each parsed channel passes through Clamped01
    /// before the Color is built, so out-of-range input such as "2,0,0" still returns true.
    /// </summary>
    public static bool TryParseColor(string text, out Color result)
    {
        var parts = ParseArray(text);
        if (parts.Length == 3)
        {
            if (!float.TryParse(parts[0], CultureInfo.InvariantCulture, out var r))
            {
                result = Color.White;
                return false;
            }
            if (!float.TryParse(parts[1], CultureInfo.InvariantCulture, out var g))
            {
                result = Color.White;
                return false;
            }
            if (!float.TryParse(parts[2], CultureInfo.InvariantCulture, out var b))
            {
                result = Color.White;
                return false;
            }

            result = new Color(r.Clamped01(), g.Clamped01(), b.Clamped01());
            return true;
        }
        else if (parts.Length == 4)
        {
            if (!float.TryParse(parts[0], CultureInfo.InvariantCulture, out var r))
            {
                result = Color.White;
                return false;
            }
            if (!float.TryParse(parts[1], CultureInfo.InvariantCulture, out var g))
            {
                result = Color.White;
                return false;
            }
            if (!float.TryParse(parts[2], CultureInfo.InvariantCulture, out var b))
            {
                result = Color.White;
                return false;
            }
            if (!float.TryParse(parts[3], CultureInfo.InvariantCulture, out var a))
            {
                result = Color.White;
                return false;
            }

            result = new Color(r.Clamped01(), g.Clamped01(), b.Clamped01(), a.Clamped01());
            return true;
        }

        result = Color.White;
        return false;
    }

    /// <summary>
    /// Expects rows separated by '|', each row holding four comma-separated numbers, e.g.
    /// "1,0,0,0|0,1,0,0|0,0,1,0|0,0,0,1". TrimEntries is passed without RemoveEmptyEntries, so
    /// empty segments stay in place, and an empty row fails in TryParseFloat4 instead of letting
    /// later rows shift up.
    /// </summary>
    public static bool TryParseFloat4x4(string text, out float4x4 result)
    {
        var parts = ParseArray(text, StringSplitOptions.TrimEntries, '|');
        // Only a lower bound is checked. Segments past the fourth are ignored, so a trailing '|'
        // or a fifth row still parses, unlike the exact counts the vector parsers require.
        if (parts.Length < 4)
        {
            result = float4x4.Identity;
            return false;
        }

        if (!TryParseFloat4(parts[0], out var r0))
        {
            result = float4x4.Identity;
            return false;
        }
        if (!TryParseFloat4(parts[1], out var r1))
        {
            result = float4x4.Identity;
            return false;
        }
        if (!TryParseFloat4(parts[2], out var r2))
        {
            result = float4x4.Identity;
            return false;
        }
        if (!TryParseFloat4(parts[3], out var r3))
        {
            result = float4x4.Identity;
            return false;
        }

        // The first '|' segment becomes X and the fourth becomes W, so the row order in the text
        // maps straight onto these members.
        result = new float4x4
        {
            X = r0,
            Y = r1,
            Z = r2,
            W = r3
        };
        return true;
    }
    
    /// <summary>
    /// Double-precision twin of TryParseFloat4x4, with the same row splitting, at-least-four count
    /// and Identity fallback, reading each row through TryParseDouble4.
    /// </summary>
    public static bool TryParseDouble4x4(string text, out double4x4 result)
    {
        var parts = ParseArray(text, StringSplitOptions.TrimEntries, '|');
        if (parts.Length < 4)
        {
            result = double4x4.Identity;
            return false;
        }

        if (!TryParseDouble4(parts[0], out var r0))
        {
            result = double4x4.Identity;
            return false;
        }
        if (!TryParseDouble4(parts[1], out var r1))
        {
            result = double4x4.Identity;
            return false;
        }
        if (!TryParseDouble4(parts[2], out var r2))
        {
            result = double4x4.Identity;
            return false;
        }
        if (!TryParseDouble4(parts[3], out var r3))
        {
            result = double4x4.Identity;
            return false;
        }

        result = new double4x4
        {
            X = r0,
            Y = r1,
            Z = r2,
            W = r3
        };
        return true;
    }    
}
