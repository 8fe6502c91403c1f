using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

public readonly partial struct TempAllocatorMalloc
{
    /// <summary>
    /// Create a new <see cref="TempAllocatorMalloc"/>.
    /// </summary>
    public static TempAllocatorMalloc Create() => Jolt.PInvoke.TempAllocatorMalloc_Create();

    /// <summary>
    /// Allocates `size` bytes of memory with `CJPH_DEFAULT_ALIGNMENT()` alignment.
    /// Size can be 0, in which case a nullptr should be returned.
    /// <para />
    /// Tip: Use cle::Jolt::CJPH_DEFAULT_ALIGNMENT() to get the default alignment.
    /// </summary>
    public unsafe Ptr Allocate(uint size) => (Ptr)Jolt.PInvoke.TempAllocatorMalloc_Allocate(
        this,
        size: size);

    /// <summary>
    /// Frees memory previously allocated by <see cref="Allocate"/>.
    /// `inAddress` is the pointer returned by Allocate
    /// `inSize` is the size that was passed to Allocate.
    /// Allocations are done in a stack like fashion, any Free will always try to release the last unfreed Allocate.
    /// Called on the same thread as Allocate, the order and size of calls are guaranteed to constitute valid calls to a stack-like allocator.
    /// </summary>
    public unsafe void Free(Ptr address, uint size) => Jolt.PInvoke.TempAllocatorMalloc_Free(
        this,
        address: (void*)address,
        size: size);
}

/// <summary>
/// Simple implementation of TempAllocator using malloc/free, just forwards to JoltPhysics::Allocate / JoltPhysics::Free.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TempAllocatorMalloc, TempAllocatorMalloc.Handle>))]
public readonly partial struct TempAllocatorMalloc : IDisposable, IInteropHandle<TempAllocatorMalloc.Handle, TempAllocatorMalloc>, INullable
{
    /// <inheritdoc/>
    public static implicit operator TempAllocator(TempAllocatorMalloc value)
        => Unsafe.BitCast<TempAllocatorMalloc, TempAllocator>(value);

    /// <inheritdoc/>
    public void Dispose() => Jolt.PInvoke.TempAllocatorMalloc_Destroy(this);

    /// <inheritdoc/>
    public Ptr Allocate(ByteSize size) => ((TempAllocator)this).Allocate(size);

    /// <inheritdoc/>
    public void Free(Ptr address, ByteSize size) => ((TempAllocator)this).Free(address, size);

    /// <summary>
    /// Native handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Whether the native handle is null.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wrap a native pointer.
    /// </summary>
    public static unsafe implicit operator TempAllocatorMalloc(void* ptr)
        => new TempAllocatorMalloc { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// Native handle value.
    /// </summary>
    public record struct Handle(nint Value);
}
