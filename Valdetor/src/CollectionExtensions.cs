using System.Diagnostics.CodeAnalysis;

namespace Valdetor;

/// <summary>
/// Foreach and emptiness helpers on the BCL collections, matching the ones the engine's own
/// DictList types have.
/// </summary>
public static class CollectionExtensions
{
    public static void Foreach<T>(this List<T> list, Action<T> action)
    {
        foreach (var item in list)
            action(item);
    }

    public static void Foreach<TKey, TValue>(this Dictionary<TKey, TValue> dict, Action<KeyValuePair<TKey, TValue>> action)
        where TKey : notnull
    {
        foreach (var kvp in dict)
            action(kvp);
    }

    public static bool IsNullOrEmpty<T>([NotNullWhen(false)] this T[]? array) => array == null || array.Length == 0;

    public static bool NotNullOrEmpty<T>([NotNullWhen(true)] this T[]? array) => array != null && array.Length > 0;

    public static bool IsNullOrEmpty<T>([NotNullWhen(false)] this List<T>? list) => list == null || list.Count == 0;
}
