using System.Globalization;
using System.Numerics;
using System.Text;

namespace Ellatix.Numerics;

/// <summary>
/// Text formatting and parsing shared by the vector types. The text form is the one every
/// ToString(format, provider) writes: "&lt;x, y, z&gt;", with the provider's group separator and a
/// space between the components.
/// </summary>
public static class StringHelpers
{
    /// <summary>
    /// Format specifier for DebuggerDisplay: shows the string without quotes.
    /// </summary>
    public const string FormatRaw = "nq";

    private static string Format<TSelf, T>(in TSelf value, ReadOnlySpan<char> format, IFormatProvider? provider)
        where TSelf : IComponentTuple<TSelf, T>
    {
        var separator = NumberFormatInfo.GetInstance(provider).NumberGroupSeparator;
        var formatString = format.IsEmpty ? null : format.ToString();
        var builder = new StringBuilder();
        builder.Append('<');
        for (int i = 0; i < TSelf.ComponentCount; i++)
        {
            if (i > 0) builder.Append(separator).Append(' ');
            // Components are read through the indexer, since some component types (bool) are not
            // formattable.
            var component = value[i];
            builder.Append(component is IFormattable formattable
                ? formattable.ToString(formatString, provider)
                : component?.ToString());
        }
        builder.Append('>');
        return builder.ToString();
    }

    public static bool TryFormat<TSelf, T>(in TSelf value, Span<char> destination, out int charsWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        where TSelf : IComponentTuple<TSelf, T>
    {
        var text = Format<TSelf, T>(in value, format, provider);
        if (text.Length > destination.Length)
        {
            charsWritten = 0;
            return false;
        }
        text.CopyTo(destination);
        charsWritten = text.Length;
        return true;
    }

    public static bool TryFormat<TSelf, T>(in TSelf value, Span<byte> destination, out int bytesWritten, ReadOnlySpan<char> format, IFormatProvider? provider)
        where TSelf : IComponentTuple<TSelf, T>
    {
        var text = Format<TSelf, T>(in value, format, provider);
        return Encoding.UTF8.TryGetBytes(text, destination, out bytesWritten);
    }

    public static bool TryParse<TSelf, T>(ReadOnlySpan<char> s, NumberStyles style, IFormatProvider? provider, out TSelf result)
        where TSelf : IComponentTuple<TSelf, T>
        where T : INumberBase<T>
    {
        result = default!;
        s = s.Trim();
        if (s.Length < 2 || s[0] != '<' || s[^1] != '>')
            return false;
        s = s[1..^1];

        var separator = NumberFormatInfo.GetInstance(provider).NumberGroupSeparator;
        var components = new T[TSelf.ComponentCount];
        for (int i = 0; i < components.Length; i++)
        {
            int end = s.IndexOf(separator.AsSpan());
            var last = i == components.Length - 1;
            // The last component runs to the end; every other one must be followed by a separator.
            if (last != (end < 0))
                return false;
            var part = last ? s : s[..end];
            if (!T.TryParse(part.Trim(), style, provider, out components[i]!))
                return false;
            if (!last)
                s = s[(end + separator.Length)..];
        }

        result = TSelf.Create(components);
        return true;
    }
}
