/*
 * Turns byte spans into .NET strings by handing them to Utf8.GetString.
 */
namespace Ellatix.Strings.Extensions;

public static class SpanExtensions
{
    /// <summary>
    /// This overload lets a mutable Span&lt;byte&gt; call ToString16 as an extension directly.
    /// </summary>
    public static string ToString16(this Span<byte> span)
        => Utf8.GetString(span);

    public static string ToString16(this ReadOnlySpan<byte> span)
        => Utf8.GetString(span);
}
