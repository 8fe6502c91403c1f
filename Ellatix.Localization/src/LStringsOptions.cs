/*
 * Public, writable regex field that LStrings reads once when creating its shared instance.
 */
using System.Text.RegularExpressions;

namespace Ellatix.Localization;

public static class LStringsOptions
{
    public static Regex ReplacementPattern = DefaultOptions.ReplacementPattern();
}
