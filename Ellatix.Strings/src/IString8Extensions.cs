/*
 * Copies Chars into destination; a too-short destination makes CopyTo throw.
 */
namespace Ellatix.Strings;

public static class IString8Extensions
{
    public static void CopyTo<T>(this T source, Span<byte> destination)
        where T : IString8, allows ref struct
    {
        source.Chars.CopyTo(destination);
    }
}
