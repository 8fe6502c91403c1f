/*
 * Steps through a NativeList<T> by index, rereading Count on every MoveNext and returning each
 * element by value through the list's indexer. It owns nothing, so Dispose does nothing.
 */
using System.Collections;

namespace Ellatix.Collections;

public struct NativeListEnumerator<T>(NativeList<T> list) : IEnumerator<T> where T : unmanaged
{
    private readonly NativeList<T> _list = list;
    private int _index = -1;

    public bool MoveNext()
    {
        _index++;
        return _index < (int)_list.Count;
    }

    public void Reset() => _index = -1;
    public T Current => _list[_index];
    object? IEnumerator.Current => Current;

    public void Dispose()
    {
    }
}
