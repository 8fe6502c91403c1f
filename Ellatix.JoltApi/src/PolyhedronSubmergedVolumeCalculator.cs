/*
 * Exposes a native submerged-volume calculator for a polyhedron through a pointer-sized handle.
 * Each member forwards this handle to one native call. The struct has no factory and no Dispose,
 * so it is obtained from a native pointer and not released here.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Helper to calculate the submerged volume and center of buoyancy of a polyhedron.
/// Calculates the submerged volume relative to reference point ReferencePointIdx.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<PolyhedronSubmergedVolumeCalculator, PolyhedronSubmergedVolumeCalculator.Handle>))]
public readonly unsafe struct PolyhedronSubmergedVolumeCalculator
    : INullable,
        IInteropHandle<PolyhedronSubmergedVolumeCalculator.Handle, PolyhedronSubmergedVolumeCalculator>
{
    public bool AreAllAbove() => Jolt.PInvoke.PolyhedronSubmergedVolumeCalculator_AreAllAbove(this);
    public bool AreAllBelow() => Jolt.PInvoke.PolyhedronSubmergedVolumeCalculator_AreAllBelow(this);
    /// <summary>
    /// Reports the index of the vertex the native calculator uses as its volume reference.
    /// </summary>
    public int GetReferencePointIdx() => Jolt.PInvoke.PolyhedronSubmergedVolumeCalculator_GetReferencePointIdx(this);
    public void AddFace(int idx1, int idx2, int idx3) => Jolt.PInvoke.PolyhedronSubmergedVolumeCalculator_AddFace(this, idx1, idx2, idx3);
    /// <summary>
    /// Both results come back through out parameters filled by the single native call.
    /// </summary>
    public void GetResult(out float submergedVolume, out float3 centerOfBuoyancy) => Jolt.PInvoke.PolyhedronSubmergedVolumeCalculator_GetResult(this, out submergedVolume, out centerOfBuoyancy);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Stores the address as is; a null pointer yields a handle whose IsNull is true.
    /// </summary>
    public static implicit operator PolyhedronSubmergedVolumeCalculator(void* ptr) { return new() { Pointer = new((nint)ptr) }; }

    public record struct Handle(nint Value);
}
