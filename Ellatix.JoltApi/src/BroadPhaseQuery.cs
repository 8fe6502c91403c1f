using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// Provides query methods for the broad phase collision detection.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BroadPhaseQuery, BroadPhaseQuery.Handle>))]
public readonly unsafe partial struct BroadPhaseQuery : IInteropHandle<BroadPhaseQuery.Handle, BroadPhaseQuery>, INullable
{
    /// <summary>
    /// Cast a ray and collect the results.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint CastRay(in RayCast ray, Span<BroadPhaseCastResult> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default)
    {
        // Default filters are passed when omitted, leaving filtering to whatever the native side
        // does with empty filters.
        fixed (BroadPhaseCastResult* r = &results.GetPinnableReference())
        {
            // totalHits counts all hits, including any beyond the buffer's capacity.
            totalHits = Jolt.PInvoke.BroadPhaseQuery_CastRay(this, ray, r, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            // Returns min(totalHits, capacity): 10 hits into 4 slots returns 4.
            return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Cast a ray and find the closest hit.
    /// Returns true if a hit was found and writes the result to out.
    /// </summary>
    public bool CastRayClosest(in RayCast ray, out BroadPhaseCastResult result, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default)
    {
        // Any nonzero native value counts as a hit.
        return Jolt.PInvoke.BroadPhaseQuery_CastRayClosest(this, ray, out result, broadPhaseLayerFilter, objectLayerFilter) != 0;
    }

    /// <summary>
    /// Collide an AABB and collect all results.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint CollideAABox(in AABox box, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default)
    {
        // Body IDs are written into the pinned span up to its length.
        fixed (uint* r = &results.GetPinnableReference())
        {
            // Compare totalHits with the span length to know whether results were truncated.
            totalHits = Jolt.PInvoke.BroadPhaseQuery_CollideAABox(this, box, r, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            // Only this many entries of the span hold valid IDs.
            return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Collide a sphere and collect all results.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint CollideSphere(float3 center, float radius, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default)
    {
        // An empty span still yields a correct totalHits, so it can be used to count overlaps.
        fixed (uint* r = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.BroadPhaseQuery_CollideSphere(this, center, radius, r, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            // Clamped to the span length.
            return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Collide a point and collect all results.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint CollidePoint(float3 point, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default)
    {
        // Pins the ID buffer during the native point query.
        fixed (uint* r = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.BroadPhaseQuery_CollidePoint(this, point, r, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            // Clamped so callers never read unwritten slots.
            return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Collide an oriented box and collect all results.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint CollideOrientedBox(OrientedBox box, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default)
    {
        // The oriented box is passed by value.
        fixed (uint* r = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.BroadPhaseQuery_CollideOrientedBox(this, box, r, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            // Returns at most the span length; totalHits carries the full count.
            return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Cast an AABB and collect all results.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint CastAABox(in AABoxCast box, Span<BroadPhaseCastResult> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default)
    {
        // Pins the cast-result buffer while native code fills it.
        fixed (BroadPhaseCastResult* r = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.BroadPhaseQuery_CastAABox(this, box, r, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            // Clamp as with the other collecting queries.
            return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Cast an AABB and find the closest hit.
    /// Returns true if a hit was found and writes the result to out.
    /// </summary>
    public bool CastAABoxClosest(in AABoxCast box, out BroadPhaseCastResult result, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default)
    {
        // result is meaningful only when this returns true.
        return Jolt.PInvoke.BroadPhaseQuery_CastAABoxClosest(this, box, out result, broadPhaseLayerFilter, objectLayerFilter) != 0;
    }

    /// <summary>
    /// Gets the bounds of the entire broad phase.
    /// </summary>
    public AABox GetBounds()
    {
        // Returns the bounding box enclosing everything the broad phase holds.
        return Jolt.PInvoke.BroadPhaseQuery_GetBounds(this);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator BroadPhaseQuery(void* ptr) => new BroadPhaseQuery { Pointer = new Handle((nint)ptr) };
}
