using System;
using System.Collections.Generic;

namespace valdetor.util;

/// <summary>
/// Bag that picks items until all of them have been picked.
/// After the last item has been drawn, the bag will automatically reset to maximum amount of items.
/// </summary>
/// <remarks>
/// Known as randomization without repetition.
/// </remarks>
public class ShuffleBag {
    /// <summary>
    /// Holds the indices not yet drawn in the current round.
    /// </summary>
    readonly int _count;
    readonly List<int> _bag = new();
    
    ShuffleBag(int count) {
        _count = count;
    }

    /// <summary>
    /// Initializes bag based on items in a given list.
    /// </summary>
    public static ShuffleBag InitBag<T>(List<T> items) {
        ShuffleBag bag = new(items.Count);

        for (int i = 0; i < items.Count; i++) {
            bag._bag.Add(i);
        }
        return bag;
    }
    
    /// <summary>
    /// Next item to be drawn from the bag.
    /// </summary>
    public int Next(Random random) {
        // When the bag is empty, it refills with 0..count-1. Every index appears once per round,
        // but a new round may start with the index that ended the last.
        if (_bag.Count == 0) {
            for (int i = 0; i < _count; i++) {
                _bag.Add(i);
            }
        }

        int iPick = random.Next(0, _bag.Count);
        int iResult = _bag[iPick];
        // RemoveAt shifts later items, costing time in proportion to the bag size.
        _bag.RemoveAt(iPick);

        return iResult;
    }
}
