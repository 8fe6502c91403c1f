/*
 * Handle wrapper for a native filter over pairs of object layers. Create obtains the handle,
 * ShouldCollide forwards two layers and casts the native answer to bool, and Dispose hands the
 * handle to the native destroy call. The mask and table filters convert to this type by
 * reinterpreting their handle, so it may refer to an object created as one of those.
 */
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[MarshalGenerator<InteropHandle>]
[NativeMarshalling(typeof(InteropHandleMarshaller<ObjectLayerPairFilter, ObjectLayerPairFilter.Handle>))]
public readonly partial struct ObjectLayerPairFilter : IDisposable, IInteropHandle<ObjectLayerPairFilter.Handle, ObjectLayerPairFilter>, INullable
{
    public static ObjectLayerPairFilter Create()
    {
        return Jolt.PInvoke.ObjectLayerPairFilter_Create();
    }

    public bool ShouldCollide(ushort layer1,
                              ushort layer2)
    {
        return (bool)Jolt.PInvoke.ObjectLayerPairFilter_ShouldCollide(this, layer1, layer2);
    }

    public void Dispose()
    {
        Jolt.PInvoke.ObjectLayerPairFilter_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator ObjectLayerPairFilter(void* ptr) => new ObjectLayerPairFilter { Pointer = new Handle((nint)ptr) };
}
