using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;

namespace Ellatix.JoltApi;

/// <summary>
/// Layer interface that uses a bitmask to define which groups are in each broad phase layer.
/// An object can be in one broad phase layer if it matches any of the bits in the bitmask.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BroadPhaseLayerInterfaceMask, BroadPhaseLayerInterfaceMask.Handle>))]
public readonly partial struct BroadPhaseLayerInterfaceMask : IDisposable, IInteropHandle<BroadPhaseLayerInterfaceMask.Handle, BroadPhaseLayerInterfaceMask>, INullable
{
    /// <summary>
    /// Maps a group to broad phase layers. An object can be in one broad phase layer
    /// if it matches any of the bits in the bitmask.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct Mapping
    {
        /// <summary>
        /// Groups to include - bits that this broad phase group should match against.
        /// </summary>
        [FieldOffset(0)]
        public uint GroupsToInclude;

        /// <summary>
        /// Groups to exclude - bits that should immediately exclude this object from this broad phase group.
        /// </summary>
        [FieldOffset(4)]
        public uint GroupsToExclude;
    }

    /// <summary>
    /// Creates a BroadPhaseLayerInterfaceMask with the specified number of broad phase layers.
    /// </summary>
    public static BroadPhaseLayerInterfaceMask Create(uint numBroadPhaseLayers)
    {
        // The returned handle owns native memory and must be released with Dispose exactly once;
        // copies of the struct share the same handle.
        return Jolt.PInvoke.BroadPhaseLayerInterfaceMask_Create(numBroadPhaseLayers);
    }

    /// <summary>
    /// Configure this broad phase layer with the specified groups to include and exclude.
    /// An object matches any broad phase layer which includes any of its collision groups.
    /// </summary>
    public void ConfigureLayer(byte broadPhaseLayer, uint groupsToInclude, uint groupsToExclude)
    {
        // Include and exclude are 32-bit group masks, so up to 32 groups can be distinguished per
        // layer.
        Jolt.PInvoke.BroadPhaseLayerInterfaceMask_ConfigureLayer(this, broadPhaseLayer, groupsToInclude, groupsToExclude);
    }

    /// <summary>
    /// Returns the number of broad phase layers.
    /// </summary>
    public uint GetNumBroadPhaseLayers()
    {
        // Reuses the base wrapper through the bit-cast conversion, so the call reaches the same
        // native object.
        return ((BroadPhaseLayerInterface)this).GetNumBroadPhaseLayers();
    }

    /// <summary>
    /// Returns the broad phase layer for a given object layer.
    /// </summary>
    public byte GetBroadPhaseLayer(ushort layer)
    {
        // The layer argument is an object layer, passed through unchanged to the native lookup.
        return ((BroadPhaseLayerInterface)this).GetBroadPhaseLayer(layer);
    }

    /// <summary>
    /// Check if an object layer can collide with a broad phase layer.
    /// </summary>
    public bool ShouldCollide(ushort layer1, byte layer2)
    {
        // The native result is converted explicitly to bool; layer1 is an object layer and layer2
        // a broad phase layer.
        return (bool)Jolt.PInvoke.BroadPhaseLayerInterfaceMask_ShouldCollide(this, layer1, layer2);
    }

    /// <summary>
    /// A bit cast only reinterprets the handle, so the result stays valid only while this mask is
    /// undisposed.
    /// </summary>
    public static implicit operator BroadPhaseLayerInterface(BroadPhaseLayerInterfaceMask value) => Unsafe.BitCast<BroadPhaseLayerInterfaceMask, BroadPhaseLayerInterface>(value);

    /// <summary>
    /// Disposes the broad phase layer interface mask and frees associated resources.
    /// </summary>
    public void Dispose()
    {
        // After this call every copy of the handle, including any converted
        // BroadPhaseLayerInterface, refers to freed memory.
        Jolt.PInvoke.BroadPhaseLayerInterfaceMask_Destroy(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator BroadPhaseLayerInterfaceMask(void* ptr) => new BroadPhaseLayerInterfaceMask { Pointer = new Handle((nint)ptr) };
}
