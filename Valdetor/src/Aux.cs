/*
 * Small stateless extension helpers for strings and numbers: null and empty tests, case changes,
 * regex replacement, signed number formatting, parsing wrappers and colored log tags. Most pass
 * straight through to the .NET string, Regex, Enum and parsing APIs. NoWhitespace builds on the
 * RegexReplace overloads.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using static System.Text.RegularExpressions.RegexOptions;
using System.Diagnostics.CodeAnalysis;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;
using Ellatix.ShaderCApi;

namespace Valdetor;

public static class StringExtensions
{
  /// <summary>
  /// Null or empty input comes back unchanged, as does a string that already starts upper case.
  /// Otherwise a new string is built from the upper-cased first char plus the rest, so "abc" gives
  /// "Abc".
  /// </summary>
  public static string FirstUpper(this string s) =>
    string.IsNullOrEmpty(s) || char.IsUpper(s[0]) ? s :
    new string([char.ToUpper(s[0]), .. s.AsSpan()[1..]]);

  public static string FormatArgs(this string s, params object[] args) => string.Format(s, args);

  /// <summary>
  /// Only null or empty input triggers the fallback, so a string of spaces is returned unchanged.
  /// </summary>
  public static string Fallback(this string s, string fallback) => s.IsNullOrEmpty() ? fallback : s;

  /// <summary>
  /// The plus sign is added only for values above zero. Zero prints with no sign and negatives keep
  /// the minus from ToString, so 3 gives "+3", 0 gives "0" and -2 gives "-2".
  /// </summary>
  public static string ExplicitPositive(this float v, string format)
  => (v > 0 ? "+" : string.Empty) + v.ToString(format);
  public static string ExplicitPositive(this float v) => $"{(v > 0 ? "+" : string.Empty)}{v}";

  public static string ExplicitPositive(this double v, string format)
  => (v > 0 ? "+" : string.Empty) + v.ToString(format);
  public static string ExplicitPositive(this double v) => $"{(v > 0 ? "+" : string.Empty)}{v}";

  public static string ExplicitPositive(this int v, string format)
  => (v > 0 ? "+" : string.Empty) + v.ToString(format);
  public static string ExplicitPositive(this int v) => $"{(v > 0 ? "+" : string.Empty)}{v}";

  public static string ExplicitPositive(this long v, string format)
  => (v > 0 ? "+" : string.Empty) + v.ToString(format);
  public static string ExplicitPositive(this long v) => $"{(v > 0 ? "+" : string.Empty)}{v}";

  public static bool NotNullOrEmpty([NotNullWhen(true)] this string? str) => !string.IsNullOrEmpty(str);

  public static bool IsNullOrEmpty([NotNullWhen(false)] this string? str) => string.IsNullOrEmpty(str);

  public static bool IsNullOrWhiteSpace(this string str) => string.IsNullOrWhiteSpace(str);

  public static bool NotNullOrWhiteSpace(this string str) => !string.IsNullOrWhiteSpace(str);

  public static T ParseAsEnum<T>(this string str)
    => (T)Enum.Parse(typeof(T), str);

  /// <summary>
  /// A null regexOptions calls the Regex.Replace overload that takes no options.
  /// </summary>
  public static string RegexReplace(this string str, string pattern, string repl, RegexOptions? regexOptions=null)
  {
    if (regexOptions.HasValue)
      return Regex.Replace(str, pattern, repl, regexOptions.Value);
    else
      return Regex.Replace(str, pattern, repl);
  }

  public static string RegexReplace(this string str, string pattern, MatchEvaluator evaluator, RegexOptions? regexOptions=null)
  {
    if (regexOptions.HasValue)
      return Regex.Replace(str, pattern, evaluator, regexOptions.Value);
    else
      return Regex.Replace(str, pattern, evaluator);
  }

  public static string NoWhitespace(this string str) => str.RegexReplace(@"\s", string.Empty);

  public static string RTLogBool(this bool b, [CallerMemberName] string caller = "")
    => b ? $"<color=green>b</color>" : $"<color=orange>b</color>";

  /// <summary>
  /// CallerMemberName fills caller with the calling member's name, so a null value shows where it
  /// was logged, for example "Update:null" in orange.
  /// </summary>
  public static string RTLogNotNull(this object? o, [CallerMemberName] string caller = "")
    => o is not null ? $"<color=green>{o.ToString()}</color>" : $"<color=orange>{caller}:null</color>";

  public static string LowInv(this string s) => s.ToLowerInvariant();

  /// <summary>
  /// Ignores case using the current culture's rules, while LowInvEquals compares with the invariant
  /// culture.
  /// </summary>
  public static int LowInvCompare(this string a, string b) => string.Compare(a, b, true);

  public static bool LowInvEquals(this string a, string b) => string.Equals(a, b, StringComparison.InvariantCultureIgnoreCase);

  /// <summary>
  /// TextInfo.ToTitleCase leaves words that are entirely upper case unchanged.
  /// </summary>
  public static string ToTitleCase(this string s) => System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToTitleCase(s);
  public static bool TryParsedAsInt(this string str, out int o) => int.TryParse(str, out o);
  public static bool TryParsedAsFloat(this string str, out float o) => float.TryParse(str, out o);
  public static bool TryParsedAsDouble(this string str, out double o) => double.TryParse(str, out o);
  public static bool TryParsedAsBool(this string str, out bool o) => bool.TryParse(str, out o);
  public static ReadOnlySpan<byte> ToUtf8ByteSpan(this string s) => System.Text.Encoding.UTF8.GetBytes(s);
  /// <summary>
  /// Puts a space before each A-Z letter except the first char, so "MyValue" becomes "My Value" and
  /// "ABC" becomes "A B C".
  /// </summary>
  public static string ToProper(this string value) => Regex.Replace(value, "(?!^)[A-Z]", " $0");
}

public interface ITorteZa
{
  public char[] arr => "arr".ToCharArray();

  public string Arr() => "arr".ToTitleCase();
}
