using CommunityToolkit.HighPerformance.Buffers;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;

namespace Ellatix.Collections;

/// <summary>
/// A namespace that contains names.
/// </summary>
/// <typeparam name="T">
/// Phantom type of the namespace, provides isolation and
/// determines the type of the names that can be got from this namespace.
/// </typeparam>
public class Namespace<T>
{
    private readonly Lock _lock = new();
    /// <summary>
    /// Per-namespace pool. Separate instances never share entries, which is what isolates names.
    /// </summary>
    private readonly StringPool _pool = new();
    /// <summary>
    /// Every instance handed out, so equal text keeps one instance after the pool evicts it.
    /// </summary>
    private readonly HashSet<string> _names = new();

    /// <summary>
    /// The lock makes lookup-or-insert atomic, so concurrent callers get the same instance for
    /// equal text.
    /// </summary>
    internal string GetOrAdd(ReadOnlySpan<char> id)
    {
        using (_lock.EnterScope())
        {
            var lookup = _names.GetAlternateLookup<ReadOnlySpan<char>>();
            if (lookup.TryGetValue(id, out var known))
            {
                return known;
            }

            var value = _pool.GetOrAdd(id);
            _names.Add(value);
            return value;
        }
    }

    public bool TryGet(ReadOnlySpan<char> id, [NotNullWhen(true)] out Name<T>? existing)
    {
        using (_lock.EnterScope())
        {
            if (_names.GetAlternateLookup<ReadOnlySpan<char>>().TryGetValue(id, out var value))
            {
                // The Name constructor enters the same lock again. Lock allows recursive entry on
                // the same thread.
                existing = new Name<T>(value, this);
                return true;
            }

            existing = null;
            return false;
        }
    }

    public bool Contains(ReadOnlySpan<char> id)
    {
        using (_lock.EnterScope())
        {
            return _names.GetAlternateLookup<ReadOnlySpan<char>>().Contains(id);
        }
    }

    /// <summary>
    /// One shared namespace per closed type T.
    /// </summary>
    public static Namespace<T> Shared { get; } = new();
}
