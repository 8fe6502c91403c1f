using System.Runtime.InteropServices;

namespace Ellatix.Memory;

/// <summary>
/// Owns one T copied into native memory, so its address stays fixed and can be stored in native
/// structs. A class, so a null owner converts to a null pointer. Dispose frees the memory.
/// </summary>
public sealed unsafe class PtrOwner<T> : IDisposable
    where T : unmanaged
{
    private T* _pointer;

    public PtrOwner(T value)
    {
        _pointer = (T*)NativeMemory.Alloc((nuint)sizeof(T));
        *_pointer = value;
    }

    public T* Ptr
        => _pointer;

    /// <summary>
    /// The owned value, edited in place.
    /// </summary>
    public ref T Value
        => ref *_pointer;

    public static implicit operator T*(PtrOwner<T>? owner)
        => owner is null ? null : owner._pointer;

    public void Dispose()
    {
        NativeMemory.Free(_pointer);
        _pointer = null;
    }
}
