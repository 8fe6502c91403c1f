/*
 * Typed form of INativeList for unmanaged elements. It adds indexing by reference with Index, so
 * ^1 reaches the last element, and element-wise add, insert and remove.
 */
using System.Collections;

namespace Ellatix.Collections;

public interface INativeList<T> : INativeList, ISpanLike<T>, IEnumerable<T> where T : unmanaged
{
    ref T this[Index index] { get; }

    void Add(T item);
    void AddRange(ReadOnlySpan<T> items);
    void Insert(ElementCount index, T item);
    void RemoveAt(ElementCount index);
}
