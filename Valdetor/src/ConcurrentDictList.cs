/*
 * Stores key/value pairs in a ConcurrentDictionary for lookups, and also places each entry in a
 * slot array so callers can walk live entries by index without locking. Writers (TryAdd,
 * TryRemove, Clear) serialize on one lock, which keeps the dictionary, the slot array, the
 * free-slot stack, highWater and count in step. Lookups read the dictionary without that lock.
 * Each entry records its own slot, so removal clears that cell and pushes its index for reuse, and
 * readers treat null cells as gaps.
 */
using System.Collections.Concurrent;


namespace Valdetor;


public class ConcurrentDictList<TKey, TValue> : IEnumerable<(TKey Key, TValue Value)>
    where TKey : notnull
{
    public sealed class Entry
    {
        public readonly TKey Key;
        public readonly TValue Value;
        /// <summary>
        /// Index of this entry in slots; TryAdd writes it under the lock, and TryRemove reads it to
        /// clear the right cell.
        /// </summary>
        internal int slot;
        public Entry(TKey key, TValue value) { Key = key; Value = value; }
    }

    private readonly ConcurrentDictionary<TKey, Entry> dict;
    // Publish array for readers; capacity doubles on growth so indices stay stable.
    private volatile Entry?[] slots;
    /// <summary>
    /// One past the highest slot handed out since the last Clear; cells at or beyond it have not
    /// been used since then.
    /// </summary>
    private volatile int highWater;
    private volatile int count;
    /// <summary>
    /// Holds slots freed by removals. TryAdd pops the most recently freed slot before extending
    /// highWater, so live entries can sit anywhere below highWater.
    /// </summary>
    private readonly Stack<int> freeSlots = new();
    private readonly Lock gate = new();

    public int Count => count;

    // Publish snapshot: Entries[i] != null => live. The length is clamped to the
    // slots array read, so a highWater newer than that array stays in range.
    public ArraySegment<Entry?> Entries { get { var s = slots; return new(s, 0, Math.Min(highWater, s.Length)); } }

    public ConcurrentDictList() : this(16) { }

    public ConcurrentDictList(int capacity)
    {
        capacity = Math.Max(capacity, 1);
        dict = new(Environment.ProcessorCount, capacity);
        slots = new Entry[capacity];
    }

    public bool TryGetValue(TKey key, out TValue value)
    {
        if (dict.TryGetValue(key, out var entry)) { value = entry.Value; return true; }
        value = default!;
        return false;
    }

    public TValue? GetValueOrDefault(TKey key) => dict.TryGetValue(key, out var entry) ? entry.Value : default;
    public bool ContainsKey(TKey key) => dict.ContainsKey(key);
    public TValue this[TKey key] => dict[key].Value;

    public bool TryAdd(TKey key, TValue value)
    {
        var entry = new Entry(key, value);
        using (gate.EnterScope())
        {
            // The dictionary insert comes first, so a duplicate key returns false before any slot
            // is claimed.
            if (!dict.TryAdd(key, entry)) { return false; }
            if (freeSlots.Count > 0) { entry.slot = freeSlots.Pop(); }
            else
            {
                entry.slot = highWater;
                // With capacity 16 and no free slots, the 17th add gets slot 16, which equals the
                // length, so the array doubles to 32 before the write.
                if (entry.slot == slots.Length) Grow();
                // Set after Grow, so a reader that pairs the new highWater with the old array is
                // clamped by Entries. The cell is written just after this, so a reader may briefly
                // see it as null, which counts as a gap.
                highWater = entry.slot + 1;
            }
            slots[entry.slot] = entry;
            count++;
            return true;
        }
    }

    public void Add(TKey key, TValue value)
    {
        if (!TryAdd(key, value))
        {
            throw new ArgumentException(
                $"An item with the same key has already been added. Key: {key}");
        }
    }

    public bool TryRemove(TKey key, out TValue value)
    {
        using (gate.EnterScope())
        {
            if (!dict.TryRemove(key, out var entry)) { value = default!; return false; }
            slots[entry.slot] = null;
            // highWater is not lowered: the freed slot is reused by future inserts.
            freeSlots.Push(entry.slot);
            count--;
            value = entry.Value;
            return true;
        }
    }

    public bool Remove(TKey key) => TryRemove(key, out _);

    public void Clear()
    {
        using (gate.EnterScope())
        {
            dict.Clear();
            Array.Clear(slots);
            freeSlots.Clear();
            highWater = 0;
            count = 0;
        }
    }

    void Grow()
    {
        // Callers hold the gate.
        Entry?[] newSlots = new Entry[slots.Length * 2];
        // Only the first highWater cells can hold entries, so copying them keeps every entry at
        // its index and its slot field valid.
        Array.Copy(slots, newSlots, highWater);
        slots = newSlots;
    }

    public IEnumerator<(TKey Key, TValue Value)> GetEnumerator()
    {
        foreach (var entry in Entries)
            if (entry != null) yield return (entry.Key, entry.Value);
    }
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

    /// <summary>
    /// Like GetEnumerator, this iterates the Entries snapshot without the lock, so entries added or
    /// removed meanwhile may or may not be seen.
    /// </summary>
    public void Foreach(Action<TKey, TValue> action)
    {
        foreach (var entry in Entries)
            if (entry != null) action(entry.Key, entry.Value);
    }
}
