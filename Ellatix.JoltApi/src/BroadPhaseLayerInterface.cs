using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

/// <summary>
/// Defines broad phase layer configuration for the physics simulation.
/// Broad phase layers are used to quickly filter collision pairs before detailed collision detection.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BroadPhaseLayerInterface, BroadPhaseLayerInterface.Handle>))]
public readonly partial struct BroadPhaseLayerInterface : IInteropHandle<BroadPhaseLayerInterface.Handle, BroadPhaseLayerInterface>, INullable
{
    /// <summary>
    /// Returns the number of broad phase layers.
    /// </summary>
    public uint GetNumBroadPhaseLayers()
    {
        // The count reported is whatever the native object holds; for a table or mask it is the
        // number passed to Create.
        return Jolt.PInvoke.BroadPhaseLayerInterface_GetNumBroadPhaseLayers(this);
    }

    /// <summary>
    /// Returns the broad phase layer for a given object layer.
    /// </summary>
    public byte GetBroadPhaseLayer(ushort layer)
    {
        // Object layers are 16-bit and broad phase layers 8-bit, so at most 256 broad phase layers
        // can be addressed.
        return Jolt.PInvoke.BroadPhaseLayerInterface_GetBroadPhaseLayer(this, layer);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator BroadPhaseLayerInterface(void* ptr) => new BroadPhaseLayerInterface { Pointer = new Handle((nint)ptr) };
}
