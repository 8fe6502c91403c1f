/*
 * Contract for a growable list in native memory whose Count and Capacity are measured in elements,
 * with Free releasing the memory outright.
 */
namespace Ellatix.Collections;

public interface INativeList : ISpanLike, INullable, IDisposable
{
    public ElementCount Count { get; set; }
    public ElementCount Capacity { get; set; }

    public void Clear();
    public void TrimExcess();
    public void EnsureCapacity(ElementCount capacity);

    public void Free();
}
