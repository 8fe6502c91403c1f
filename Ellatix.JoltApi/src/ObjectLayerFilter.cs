/*
 * Holds one native object-layer filter handle and forwards creation, the single-layer
 * ShouldCollide test and destruction to Jolt.PInvoke. Copies of the struct share that handle, so
 * Dispose on any copy passes the same handle to the native destroy call.
 */
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[MarshalGenerator<InteropHandle>]
[NativeMarshalling(typeof(InteropHandleMarshaller<ObjectLayerFilter, ObjectLayerFilter.Handle>))]
public readonly partial struct ObjectLayerFilter : IDisposable, IInteropHandle<ObjectLayerFilter.Handle, ObjectLayerFilter>, INullable
{
    public static ObjectLayerFilter Create()
    {
        return Jolt.PInvoke.ObjectLayerFilter_Create();
    }

    public bool ShouldCollide(ushort layer)
    {
        return (bool)Jolt.PInvoke.ObjectLayerFilter_ShouldCollide(this, layer);
    }

    public void Dispose()
    {
        Jolt.PInvoke.ObjectLayerFilter_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator ObjectLayerFilter(void* ptr) => new ObjectLayerFilter { Pointer = new Handle((nint)ptr) };
}
