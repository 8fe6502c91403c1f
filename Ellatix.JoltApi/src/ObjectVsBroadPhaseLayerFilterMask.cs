/*
 * Wraps the mask-based native filter, built from a BroadPhaseLayerInterfaceMask, as a handle that
 * holds only its pointer. Its ShouldCollide reuses the base filter's query by bit-casting itself
 * to ObjectVsBroadPhaseLayerFilter. This works because both structs contain just one nint handle.
 * Dispose calls the mask's own destroy function.
 */
namespace Ellatix.JoltApi;

using System.Runtime.CompilerServices;
using static Ellatix.JoltApi.Jolt;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ObjectVsBroadPhaseLayerFilterMask, ObjectVsBroadPhaseLayerFilterMask.Handle>))]
public readonly partial struct ObjectVsBroadPhaseLayerFilterMask : IDisposable, IInteropHandle<ObjectVsBroadPhaseLayerFilterMask.Handle, ObjectVsBroadPhaseLayerFilterMask>, INullable
{
    public static ObjectVsBroadPhaseLayerFilterMask Create(BroadPhaseLayerInterfaceMask broadPhaseLayerInterface)
    {
        return PInvoke.ObjectVsBroadPhaseLayerFilterMask_Create(broadPhaseLayerInterface);
    }

    /// <inheritdoc cref="ObjectVsBroadPhaseLayerFilter.ObjectVsBroadPhaseLayerFilter_ShouldCollide"/>
    public bool ShouldCollide(ushort layer1, byte layer2)
    {
        return ((ObjectVsBroadPhaseLayerFilter)this).ShouldCollide(layer1, layer2);
    }

    public static implicit operator ObjectVsBroadPhaseLayerFilter(ObjectVsBroadPhaseLayerFilterMask value)
    {
        // Unsafe.BitCast needs both types to be the same size, and it keeps the pointer value. So
        // ShouldCollide(3, 1) reaches the base native query with 3 and 1 on this same native
        // object.
        return Unsafe.BitCast<ObjectVsBroadPhaseLayerFilterMask, ObjectVsBroadPhaseLayerFilter>(value);
    }

    public void Dispose()
    {
        PInvoke.ObjectVsBroadPhaseLayerFilterMask_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator ObjectVsBroadPhaseLayerFilterMask(void* ptr) => new ObjectVsBroadPhaseLayerFilterMask { Pointer = new Handle((nint)ptr) };
}
