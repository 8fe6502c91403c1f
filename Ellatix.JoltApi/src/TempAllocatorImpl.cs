/*
 * Holds a native temporary allocator created from a size and destroyed by Dispose, through a
 * handle that every copy shares. Allocation, freeing and usage checks call native entry points
 * directly with uint sizes, and the size and usage results are converted to ByteSize. The implicit
 * conversion lets the allocator be passed where a TempAllocator is expected, reusing the same
 * handle.
 */
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[Mark<GenerateNative, InteropHandle, GenerateUsings>]
[NativeMarshalling(typeof(InteropHandleMarshaller<TempAllocatorImpl, TempAllocatorImpl.Handle>))]
public unsafe readonly partial struct TempAllocatorImpl : IInteropHandle<TempAllocatorImpl.Handle, TempAllocatorImpl>, INullable, IDisposable
{
    /// <inheritdoc cref="Jolt.PInvoke.TempAllocatorImpl_Create"/>
    public static TempAllocatorImpl Create(nuint size)
    {
        // Returned without an IsNull check.
        return Jolt.PInvoke.TempAllocatorImpl_Create(size);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TempAllocatorImpl_Allocate"/>
    public Ptr Allocate(uint size)
    {
        return Jolt.PInvoke.TempAllocatorImpl_Allocate(this, size);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TempAllocatorImpl_Free"/>
    public void Free(Ptr address, uint size)
    {
       Jolt.PInvoke.TempAllocatorImpl_Free(this, address, size);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TempAllocatorImpl_IsEmpty"/>
    public bool IsEmpty()
    {
        return Jolt.PInvoke.TempAllocatorImpl_IsEmpty(this);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TempAllocatorImpl_GetSize"/>
    public ByteSize GetSize()
    {
        // The native result is converted to ByteSize here; Allocate and Free still take plain
        // uint.
        return (ByteSize)Jolt.PInvoke.TempAllocatorImpl_GetSize(this);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TempAllocatorImpl_GetUsage"/>
    public ByteSize GetUsage()
    {
        return (ByteSize)Jolt.PInvoke.TempAllocatorImpl_GetUsage(this);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TempAllocatorImpl_CanAllocate"/>
    public bool CanAllocate(uint size)
    {
        // Asks the native allocator whether a request of this size fits; nothing is reserved by
        // the call.
        return Jolt.PInvoke.TempAllocatorImpl_CanAllocate(this, size);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TempAllocatorImpl_OwnsMemory"/>
    public bool OwnsMemory(Ptr address)
    {
        return Jolt.PInvoke.TempAllocatorImpl_OwnsMemory(this, address);
    }

    /// <summary>
    /// Bit cast of the handle, so code that takes a TempAllocator reaches this same native
    /// allocator.
    /// </summary>
    [Mark<GenerateNative, InteropHandle, GenerateUsings>(ExcludeBase = true)]
    public static implicit operator TempAllocator(TempAllocatorImpl value) => Unsafe.BitCast<TempAllocatorImpl, TempAllocator>(value);

    /// <summary>
    /// Destroy runs on the native object, but Pointer is not cleared. This value, its copies and
    /// any TempAllocator made from it keep the old nonzero handle, and IsNull still returns false.
    /// </summary>
    public void Dispose() => Jolt.PInvoke.TempAllocatorImpl_Destroy(this);

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator TempAllocatorImpl(void* ptr) => new TempAllocatorImpl { Pointer = new Handle((nint)ptr) };
}
