/*
 * Wraps a native object-versus-broad-phase-layer filter in a struct that holds only its pointer.
 * Create gets the pointer from PInvoke, ShouldCollide sends that pointer with both layers to
 * native code, and Dispose destroys the native object. Every copy of the struct carries the same
 * pointer, so disposing one copy ends the object for all of them.
 */
namespace Ellatix.JoltApi;

using static Ellatix.JoltApi.Jolt;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ObjectVsBroadPhaseLayerFilter, ObjectVsBroadPhaseLayerFilter.Handle>))]
public readonly partial struct ObjectVsBroadPhaseLayerFilter : IDisposable, IInteropHandle<ObjectVsBroadPhaseLayerFilter.Handle, ObjectVsBroadPhaseLayerFilter>, INullable
{
    public static ObjectVsBroadPhaseLayerFilter Create()
    {
        return PInvoke.ObjectVsBroadPhaseLayerFilter_Create();
    }

    /// <inheritdoc cref="ObjectVsBroadPhaseLayerFilter.ObjectVsBroadPhaseLayerFilter_ShouldCollide"/>
    public bool ShouldCollide(ushort layer1, byte layer2)
    {
        return PInvoke.ObjectVsBroadPhaseLayerFilter_ShouldCollide(this, layer1, layer2);
    }

    public void Dispose()
    {
        PInvoke.ObjectVsBroadPhaseLayerFilter_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator ObjectVsBroadPhaseLayerFilter(void* ptr) => new ObjectVsBroadPhaseLayerFilter { Pointer = new Handle((nint)ptr) };
}
