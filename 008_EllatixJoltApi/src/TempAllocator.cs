using Ellatix.Interop;
using Ellatix.Pointers;
using Jolt.Joints;

namespace Ellatix.JoltApi;

[Mark<GenerateNative, InteropHandle, GenerateUsings>]
public unsafe readonly partial struct TempAllocator
{
    /// <inheritdoc cref="Jolt.PInvoke.TempAllocator_Allocate"/>
    public Ptr Allocate(ByteSize size)
    {
        // The size is narrowed to 32 bits, so a ByteSize above uint.MaxValue wraps around before
        // it reaches the engine.
        return Jolt.PInvoke.TempAllocator_Allocate(this, (uint)size);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TempAllocator_Free"/>
    public void Free(Ptr address, ByteSize size)
    {
        // Free must be given the same size that was used for Allocate.
        Jolt.PInvoke.TempAllocator_Free(this, address, (uint)size);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TempAllocator_GetNeeds_aligned_allocate"/>
    public static bool GetNeeds_aligned_allocate()
    {
        return Jolt.PInvoke.TempAllocator_GetNeeds_aligned_allocate();
    }
}
