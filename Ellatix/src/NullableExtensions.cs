/*
 * Adds IsNotNull, which simply negates IsNull for INullable types.
 */
namespace Ellatix;

public static class NullableExtensions
{
    public static bool IsNotNull<T>(this T nullable) where T : INullable => !nullable.IsNull();
}
