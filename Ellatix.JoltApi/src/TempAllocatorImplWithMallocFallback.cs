using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

public readonly partial struct TempAllocatorImplWithMallocFallback
{
    /// <summary>
    /// Create a new <see cref="TempAllocatorImplWithMallocFallback"/>.
    /// </summary>
    public static TempAllocatorImplWithMallocFallback Create(uint size) => Jolt.PInvoke.TempAllocatorImplWithMallocFallback_Create(size);

    /// <summary>
    /// Allocates `size` bytes of memory with `CJPH_DEFAULT_ALIGNMENT()` alignment.
    /// Size can be 0, in which case a nullptr should be returned.
    /// <para />
    /// Tip: Use cle::Jolt::CJPH_DEFAULT_ALIGNMENT() to get the default alignment.
    /// </summary>
    public unsafe Ptr Allocate(uint size) => (Ptr)Jolt.PInvoke.TempAllocatorImplWithMallocFallback_Allocate(
        this,
        size: size);

    /// <summary>
    /// Frees memory previously allocated by <see cref="Allocate"/>.
    /// `inAddress` is the pointer returned by Allocate
    /// `inSize` is the size that was passed to Allocate.
    /// Allocations are done in a stack like fashion, any Free will always try to release the last unfreed Allocate.
    /// Called on the same thread as Allocate, the order and size of calls are guaranteed to constitute valid calls to a stack-like allocator.
    /// </summary>
    public unsafe void Free(Ptr address, uint size) => Jolt.PInvoke.TempAllocatorImplWithMallocFallback_Free(
        this,
        address: (void*)address,
        size: size);
}

/// <summary>
/// A custom allocator that allocates using a large block that must be big enough to hold all allocations.
/// If not, it will fall back to malloc / free.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TempAllocatorImplWithMallocFallback, TempAllocatorImplWithMallocFallback.Handle>))]
public readonly partial struct TempAllocatorImplWithMallocFallback : IDisposable, IInteropHandle<TempAllocatorImplWithMallocFallback.Handle, TempAllocatorImplWithMallocFallback>, INullable
{
    /// <inheritdoc/>
    public static implicit operator TempAllocator(TempAllocatorImplWithMallocFallback value)
        => Unsafe.BitCast<TempAllocatorImplWithMallocFallback, TempAllocator>(value);

    /// <inheritdoc/>
    public void Dispose() => Jolt.PInvoke.TempAllocatorImplWithMallocFallback_Destroy(this);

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
    public static unsafe implicit operator TempAllocatorImplWithMallocFallback(void* ptr)
        => new TempAllocatorImplWithMallocFallback { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// Native handle value.
    /// </summary>
    public record struct Handle(nint Value);
}
