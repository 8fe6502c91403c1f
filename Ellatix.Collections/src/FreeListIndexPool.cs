/*
 * Hands out reusable integer slot indexes. Each slot of the backing list holds -1 while occupied.
 * A freed slot holds the index of the next free slot, or -1 at the end of the chain, and
 * _firstFree heads that chain. Remove pushes onto the chain and TryAdd pops from it, last in first
 * out, before the list is grown at all.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.Collections;

/// <summary>
/// Keeps track of occupied and unoccupied slots in a list using a free-list.
/// </summary>
public class FreeListIndexPool : IFreeListIndexPool
{
    private const    int OCCUPIED = -1;
    private readonly List<int> _list;
    
    private int _firstFree = -1;
    /// <summary>
    /// When false, TryAdd fails once Count reaches the list's capacity, which the constructor or
    /// the Capacity setter fixes.
    /// </summary>
    public readonly bool AllowResize;

    public FreeListIndexPool()
    {
        _list = [];
        AllowResize = true;
    }

    public FreeListIndexPool(int capacity, bool allowResize)
    {
        _list = new List<int>(capacity);
        AllowResize = allowResize;
    }

    public int Capacity
    {
        get => _list.Capacity;
        set => _list.Capacity = value;
    }

    /// <summary>
    /// Exposes the raw slot value: -1, or for a freed slot the index of the next free slot.
    /// </summary>
    public int this[int index]
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        get => _list[index];
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        set => _list[index] = value;
    }

    /// <summary>
    /// Example: add 0, 1 and 2, then remove 0 and 2. Slot 2 now holds 0 and slot 0 holds -1, so
    /// IsEmpty(0) walks the chain 2 then 0 and returns true.
    /// </summary>
    public bool IsEmpty(int index)
    {
        if (_list[index] != OCCUPIED)
        {
            return true;
        }
        // A freed slot at the end of the chain also holds -1, so look for it in the chain.
        for (var i = _firstFree; i != -1; i = _list[i])
        {
            if (i == index)
            {
                return true;
            }
        }
        return false;
    }

    public bool TryAdd(out int index)
    {
        // Reuses the most recently freed index before appending; with nothing freed, the list
        // grows by one occupied slot.
        if (_firstFree != -1)
        {
            index = _firstFree;
            _firstFree = _list[index];
            _list[index] = OCCUPIED;
            return true;
        }

        if (!AllowResize && _list.Count == _list.Capacity)
        {
            index = -1;
            return false;
        }
        _list.Add(OCCUPIED);
        index = _list.Count - 1;
        return true;
    }

    public int Add()
    {
        if (!TryAdd(out var index))
        {
            throw new Exception("FreeListIndexPool is full, and is not allowed to grow");
        }
        return index;
    }

    public void Remove(int index)
    {
        _list[index] = _firstFree;
        _firstFree = index;
    }

    public void Clear()
    {
        _list.Clear();
        _firstFree = -1;
    }
}
