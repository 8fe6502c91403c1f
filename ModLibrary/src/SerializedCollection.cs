/*
 * Registers library items keyed by their KeyHash, and keeps a list in registration order alongside
 * for sorting, listing and console tables. The lock keeps the dictionary and the list changing
 * together during writes and sorting. Find reads the concurrent dictionary directly, without the
 * lock.
 */
using ModLibrary.Gui;

namespace ModLibrary;

using System.Collections.Concurrent;

public class SerializedCollection<T> where T : ILibraryData, IListable
{
    private readonly Lock _lock = new Lock();
    private readonly ConcurrentDictionary<KeyHash, T> _collection = new();
    /// <summary>
    /// Holds the same items as _collection in insertion order, or in whatever order SortList last
    /// set.
    /// </summary>
    private List<T> _all = [];

    public string Name { get; private set; } = null!;

    public SerializedCollection(string name)
    {
        Name = name;
    }

    /// <summary>
    /// Items with a null or empty Id are refused. An item whose Hash is already present is also
    /// refused, and the existing entry is kept.
    /// </summary>
    public bool Register(T item)
    {
        if (string.IsNullOrEmpty(item.Id))
        {
            return false;
        }

        using (_lock.EnterScope())
        {
            if (_collection.TryAdd(item.Hash, item))
            {
                _all.Add(item);
                return true;
            }
        }

        return false;
    }


    /// <summary>
    /// Returns the item that was replaced, or default when it was a new item or had an empty Id. A
    /// replacement takes the old item's place in the list, so the order is kept.
    /// </summary>
    public T? RegisterOrReplace(T item)
    {
        if (string.IsNullOrEmpty(item.Id))
        {
            return default;
        }

        using (_lock.EnterScope())
        {
            if (_collection.TryGetValue(item.Hash, out var existing))
            {
                _collection[item.Hash] = item;

                var index = _all.IndexOf(existing);
                if (index >= 0)
                {
                    _all[index] = item;
                }
                else
                {
                    _all.Add(item);
                }

                return existing;
            }

            _collection.TryAdd(item.Hash, item);
            _all.Add(item);
            return default;
        }
    }

    public T? Find(KeyHash hash)
    {
        return _collection.GetValueOrDefault(hash);
    }

    /// <summary>
    /// Returns the live list, so later registrations and sorts show through it.
    /// </summary>
    public List<T> GetList()
    {
        return _all;
    }

    public void SortList(Comparison<T> comparison)
    {
        using (_lock.EnterScope())
        {
            _all.Sort(comparison);
        }
    }

    public void ToConsole()
    {
        Log.Info($"listing {_all.Count} {Name}(s)");
        var table = new TableString();

        foreach (var item in _all)
        {
            table.AddRow(item.ToRow());
        }

        table.ToConsole(Name);
    }

    /// <summary>
    /// The header count and the rows cover only items of the TSelected subtype, in list order.
    /// </summary>
    public void ToConsole<TSelected>() where TSelected : T
    {
        Log.Info($"listing {this.CountOnly<TSelected>()} {Name}(s)");
        var table = new TableString();

        foreach (var item in _all)
        {
            if (item is TSelected)
            {
                table.AddRow(item.ToRow());
            }
        }

        table.ToConsole(Name);
    }

    private int CountOnly<TCount>() where TCount : T
    {
        var count = 0;
        foreach (var item in _all)
        {
            if (item is TCount)
            {
                count++;
            }
        }

        return count;
    }


    /// <summary>
    /// Walks the dictionary in its own order, not the list order, and stops at the first false.
    /// Returns true when every item passes or the collection is empty.
    /// </summary>
    public bool ForEach(Func<T, bool> isLoaded)
    {
        using var enumerator = _collection.GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Value is T loadState)
            {
                if (!isLoaded(loadState))
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// The first item in list order, which after SortList is the first by that sort order.
    /// </summary>
    public T First()
    {
        if (_all.Count == 0)
        {
            throw new InvalidOperationException($"no {Name} found");
        }

        return _all[0];
    }
}
