/*
 * Exposes a native temporary allocator through a pointer-sized handle, without owning or
 * destroying it. Allocate and Free take ByteSize and pass it as uint, and Free passes both the
 * address and a size to the native side.
 */
using Ellatix.Interop;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[Mark<GenerateNative, InteropHandle, GenerateUsings>]
[NativeMarshalling(typeof(InteropHandleMarshaller<TempAllocator, TempAllocator.Handle>))]
public unsafe readonly partial struct TempAllocator : IInteropHandle<TempAllocator.Handle, TempAllocator>, INullable
{
    /// <inheritdoc cref="Jolt.PInvoke.TempAllocator_Allocate"/>
    public Ptr Allocate(ByteSize size)
    {
        // The ByteSize is converted to uint, the width the native entry point takes.
        return Jolt.PInvoke.TempAllocator_Allocate(this, (uint)size);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TempAllocator_Free"/>
    public void Free(Ptr address, ByteSize size)
    {
        Jolt.PInvoke.TempAllocator_Free(this, address, (uint)size);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TempAllocator_GetNeeds_aligned_allocate"/>
    public static bool GetNeeds_aligned_allocate()
    {
        // Static: it reads a flag from the native side and needs no handle.
        return Jolt.PInvoke.TempAllocator_GetNeeds_aligned_allocate();
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator TempAllocator(void* ptr) => new TempAllocator { Pointer = new Handle((nint)ptr) };
}
