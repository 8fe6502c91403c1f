using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

/// <summary>
/// Layer interface that provides a lookup table for broad phase layers.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BroadPhaseLayerInterfaceTable, BroadPhaseLayerInterfaceTable.Handle>))]
public readonly partial struct BroadPhaseLayerInterfaceTable : IDisposable, IInteropHandle<BroadPhaseLayerInterfaceTable.Handle, BroadPhaseLayerInterfaceTable>, INullable
{
    /// <summary>
    /// Creates a BroadPhaseLayerInterfaceTable with the specified number of object layers and broad phase layers.
    /// </summary>
    public static BroadPhaseLayerInterfaceTable Create(uint numObjectLayers, uint numBroadPhaseLayers)
    {
        // The table holds one entry per object layer; each must be mapped before the broad phase
        // uses it.
        return Jolt.PInvoke.BroadPhaseLayerInterfaceTable_Create(numObjectLayers, numBroadPhaseLayers);
    }

    /// <summary>
    /// Maps an object layer to a broad phase layer.
    /// </summary>
    public void MapObjectToBroadPhaseLayer(ushort objectLayer, byte broadPhaseLayer)
    {
        // Later calls for the same object layer replace the earlier mapping.
        Jolt.PInvoke.BroadPhaseLayerInterfaceTable_MapObjectToBroadPhaseLayer(this, objectLayer, broadPhaseLayer);
    }

    /// <summary>
    /// Returns the number of broad phase layers.
    /// </summary>
    public uint GetNumBroadPhaseLayers()
    {
        // Delegates through the bit-cast base handle rather than a table-specific entry point.
        return ((BroadPhaseLayerInterface)this).GetNumBroadPhaseLayers();
    }

    /// <summary>
    /// Returns the broad phase layer for a given object layer.
    /// </summary>
    public byte GetBroadPhaseLayer(ushort layer)
    {
        // Returns the mapping set by MapObjectToBroadPhaseLayer for this object layer.
        return ((BroadPhaseLayerInterface)this).GetBroadPhaseLayer(layer);
    }

    /// <summary>
    /// The converted value shares this table's handle and must not outlive its Dispose.
    /// </summary>
    public static implicit operator BroadPhaseLayerInterface(BroadPhaseLayerInterfaceTable value) => Unsafe.BitCast<BroadPhaseLayerInterfaceTable, BroadPhaseLayerInterface>(value);

    /// <summary>
    /// Disposes the broad phase layer interface table and frees associated resources.
    /// </summary>
    public void Dispose()
    {
        // Frees the native table; any broad phase initialised with it must no longer use it.
        Jolt.PInvoke.BroadPhaseLayerInterfaceTable_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator BroadPhaseLayerInterfaceTable(void* ptr) => new BroadPhaseLayerInterfaceTable { Pointer = new Handle((nint)ptr) };
}
