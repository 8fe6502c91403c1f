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
}
