/*
 * Wraps a native pair filter created for a given number of object layers, whose layer pairs are
 * switched with EnableCollision and DisableCollision and tested with ShouldCollide. Like the mask
 * filter, it converts implicitly to ObjectLayerPairFilter by reinterpreting its handle, so the
 * same native object can be passed wherever the base filter type is expected.
 */
using System.Runtime.CompilerServices;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

[MarshalGenerator<InteropHandle>]
[NativeMarshalling(typeof(InteropHandleMarshaller<ObjectLayerPairFilterTable, ObjectLayerPairFilterTable.Handle>))]
public readonly partial struct ObjectLayerPairFilterTable : IDisposable, IInteropHandle<ObjectLayerPairFilterTable.Handle, ObjectLayerPairFilterTable>, INullable
{
    /// <summary>
    /// The count passed here is a uint and is read back through GetNumObjectLayers, while layer
    /// arguments to the other methods are ushort values.
    /// </summary>
    public static ObjectLayerPairFilterTable Create(uint numObjectLayers)
    {
        return Jolt.PInvoke.ObjectLayerPairFilterTable_Create(numObjectLayers);
    }

    public uint GetNumObjectLayers()
    {
        return Jolt.PInvoke.ObjectLayerPairFilterTable_GetNumObjectLayers(this);
    }

    /// <summary>
    /// Changes native state rather than this readonly struct, so the change is seen through every
    /// copy that shares the handle.
    /// </summary>
    public void DisableCollision(ushort layer1,
                                 ushort layer2)
    {
        Jolt.PInvoke.ObjectLayerPairFilterTable_DisableCollision(this, layer1, layer2);
    }

    public void EnableCollision(ushort layer1,
                                ushort layer2)
    {
        Jolt.PInvoke.ObjectLayerPairFilterTable_EnableCollision(this, layer1, layer2);
    }

    public bool ShouldCollide(ushort object1,
                              ushort object2)
    {
        return (bool)Jolt.PInvoke.ObjectLayerPairFilterTable_ShouldCollide(this, object1, object2);
    }

    /// <summary>
    /// Same handle-preserving bit reinterpretation as the mask filter's conversion; the result
    /// refers to this table's native object.
    /// </summary>
    public static implicit operator ObjectLayerPairFilter(ObjectLayerPairFilterTable value)
    {
        return Unsafe.BitCast<ObjectLayerPairFilterTable, ObjectLayerPairFilter>(value);
    }

    public void Dispose()
    {
        Jolt.PInvoke.ObjectLayerPairFilterTable_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator ObjectLayerPairFilterTable(void* ptr) => new ObjectLayerPairFilterTable { Pointer = new Handle((nint)ptr) };
}
