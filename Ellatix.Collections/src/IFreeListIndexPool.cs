/*
 * Contract for a pool that hands out integer slot indexes, reports whether a slot is free, and
 * takes indexes back for reuse.
 */
namespace Ellatix.Collections;

public interface IFreeListIndexPool
{
    int Capacity { get; set; }

    int Add();
    bool IsEmpty(int index);
    void Remove(int index);

    void Clear();
}
