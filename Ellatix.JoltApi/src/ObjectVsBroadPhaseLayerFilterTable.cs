/*
 * Wraps the table-based native filter as a handle that holds only its pointer. Create passes a
 * broad-phase layer interface, an object layer pair filter and the two layer counts straight to
 * native code. Queries then go through the base ObjectVsBroadPhaseLayerFilter by bit-casting the
 * handle, and Dispose calls the table's own destroy function rather than the base one.
 */
namespace Ellatix.JoltApi;

using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;
using static Ellatix.JoltApi.Jolt;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ObjectVsBroadPhaseLayerFilterTable, ObjectVsBroadPhaseLayerFilterTable.Handle>))]
public readonly partial struct ObjectVsBroadPhaseLayerFilterTable : IDisposable, IInteropHandle<ObjectVsBroadPhaseLayerFilterTable.Handle, ObjectVsBroadPhaseLayerFilterTable>, INullable
{
    public static ObjectVsBroadPhaseLayerFilterTable Create(BroadPhaseLayerInterface broadPhaseLayerInterface,
        uint numBroadPhaseLayers, ObjectLayerPairFilter objectLayerPairFilter, uint numObjectLayers)
    {
        return PInvoke.ObjectVsBroadPhaseLayerFilterTable_Create(broadPhaseLayerInterface,
            numBroadPhaseLayers, objectLayerPairFilter, numObjectLayers);
    }

    /// <inheritdoc cref="ObjectVsBroadPhaseLayerFilter.ObjectVsBroadPhaseLayerFilter_ShouldCollide"/>
    public bool ShouldCollide(ushort layer1, byte layer2)
    {
        return ((ObjectVsBroadPhaseLayerFilter)this).ShouldCollide(layer1, layer2);
    }

    public static implicit operator ObjectVsBroadPhaseLayerFilter(ObjectVsBroadPhaseLayerFilterTable value)
    {
        // This depends on both structs keeping the same single-nint layout, since Unsafe.BitCast
        // requires equal sizes and copies the pointer bits unchanged.
        return Unsafe.BitCast<ObjectVsBroadPhaseLayerFilterTable, ObjectVsBroadPhaseLayerFilter>(value);
    }

    public void Dispose()
    {
        PInvoke.ObjectVsBroadPhaseLayerFilterTable_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator ObjectVsBroadPhaseLayerFilterTable(void* ptr) => new ObjectVsBroadPhaseLayerFilterTable { Pointer = new Handle((nint)ptr) };
}
