using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices.Marshalling;
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <summary>
/// A broad phase implementation using a quad tree data structure for efficient spatial queries.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BroadPhaseQuadTree, BroadPhaseQuadTree.Handle>))]
public readonly unsafe partial struct BroadPhaseQuadTree : IDisposable, IInteropHandle<BroadPhaseQuadTree.Handle, BroadPhaseQuadTree>, INullable
{
    /// <summary>
    /// Creates a new BroadPhaseQuadTree.
    /// </summary>
    public static BroadPhaseQuadTree Create()
    {
        // The new tree is unusable until Init has been called with a body manager and layer
        // interface.
        return Jolt.PInvoke.BroadPhaseQuadTree_Create();
    }

    /// <summary>
    /// Initialize the broad phase. Must be called once before using.
    /// </summary>
    public void Init(BodyManager bodyManager, BroadPhaseLayerInterface layerInterface)
    {
        ((BroadPhase)this).Init(bodyManager, layerInterface);
    }

    /// <summary>
    /// Update the broad phase tree, called periodically to optimize the structure.
    /// </summary>
    public void Optimize()
    {
        ((BroadPhase)this).Optimize();
    }

    /// <summary>
    /// Finalize the broad phase processing at the end of a physics step.
    /// </summary>
    public void FrameSync()
    {
        ((BroadPhase)this).FrameSync();
    }

    /// <summary>
    /// Lock the modification mutex to prevent other threads from modifying the broad phase.
    /// </summary>
    public void LockModifications()
    {
        ((BroadPhase)this).LockModifications();
    }

    /// <summary>
    /// Unlock the modification mutex.
    /// </summary>
    public void UnlockModifications()
    {
        ((BroadPhase)this).UnlockModifications();
    }

    /// <summary>
    /// Remove bodies from the broad phase.
    /// </summary>
    public void RemoveBodies(Span<uint> bodies)
    {
        ((BroadPhase)this).RemoveBodies(bodies);
    }

    /// <summary>
    /// Notify the broad phase that the AABB of a number of bodies was changed.
    /// </summary>
    public void NotifyBodiesAABBChanged(Span<uint> bodies, bool takeLock)
    {
        // Pinning keeps the span from moving while native code reads it; an empty span pins a null
        // pointer and passes length zero.
        fixed (uint* b = &bodies.GetPinnableReference())
        {
            // When takeLock is false the caller must already hold the modification lock.
            Jolt.PInvoke.BroadPhaseQuadTree_NotifyBodiesAABBChanged(this, b, bodies.Length, (Bool8)takeLock);
        }
    }

    /// <summary>
    /// Notify the broad phase that bodies had their layer changed.
    /// </summary>
    public void NotifyBodiesLayerChanged(Span<uint> bodies)
    {
        ((BroadPhase)this).NotifyBodiesLayerChanged(bodies);
    }

    /// <summary>
    /// Cast a ray and collect the results.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint CastRay(in RayCast ray, Span<BroadPhaseCastResult> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        // Results are written straight into the caller's buffer, so it must stay pinned for the
        // native call.
        fixed (BroadPhaseCastResult* r = &results.GetPinnableReference())
        {
            // The native call reports every hit, even those that did not fit, through totalHits.
            totalHits = Jolt.PInvoke.BroadPhaseQuadTree_CastRay(this, ray, r, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            // Clamp to the buffer size; for example 12 hits into an 8-slot span returns 8 while
            // totalHits stays 12.
            return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Cast a ray and find the closest hit.
    /// Returns true if a hit was found and writes the result to out.
    /// </summary>
    public bool CastRayClosest(in RayCast ray, out BroadPhaseCastResult result, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        // The native result is nonzero on a hit; result is only meaningful when this returns true.
        return Jolt.PInvoke.BroadPhaseQuadTree_CastRayClosest(this, ray, out result, broadPhaseLayerFilter, objectLayerFilter) != 0;
    }

    /// <summary>
    /// Collide an AABB and collect all results.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint CollideAABox(in AABox box, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        // The buffer receives body IDs, one per overlapping body, up to its length.
        fixed (uint* r = &results.GetPinnableReference())
        {
            // A totalHits larger than the span means results were dropped and a larger buffer is
            // needed.
            totalHits = Jolt.PInvoke.BroadPhaseQuadTree_CollideAABox(this, box, r, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            // Returns min(totalHits, capacity); with a 16-slot span and 5 hits it returns 5.
            return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Collide a sphere and collect all results.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint CollideSphere(float3 center, float radius, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        // Center and radius are passed by value; the span receives body IDs of overlapping bodies.
        fixed (uint* r = &results.GetPinnableReference())
        {
            // totalHits counts all overlaps regardless of the span's capacity.
            totalHits = Jolt.PInvoke.BroadPhaseQuadTree_CollideSphere(this, center, radius, r, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            // Clamped as in the other queries so callers only read filled slots.
            return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Collide a point and collect all results.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint CollidePoint(float3 point, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        // Body IDs whose bounds contain the point are written here, up to the span's length.
        fixed (uint* r = &results.GetPinnableReference())
        {
            // totalHits may exceed the buffer length when many bodies share the point.
            totalHits = Jolt.PInvoke.BroadPhaseQuadTree_CollidePoint(this, point, r, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            // Only the first returned number of entries are valid.
            return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Collide an oriented box and collect all results.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint CollideOrientedBox(OrientedBox box, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        // The oriented box is passed by value rather than by reference.
        fixed (uint* r = &results.GetPinnableReference())
        {
            // totalHits reports every overlap even beyond the buffer's capacity.
            totalHits = Jolt.PInvoke.BroadPhaseQuadTree_CollideOrientedBox(this, box, r, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            // Never returns more than the span length.
            return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Cast an AABB without locking.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint CastAABoxNoLock(in AABoxCast box, Span<BroadPhaseCastResult> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        // No lock is taken, so the caller must ensure no concurrent modification while this runs.
        return ((BroadPhase)this).CastAABoxNoLock(box, results, out totalHits, broadPhaseLayerFilter, objectLayerFilter);
    }

    /// <summary>
    /// Cast an AABB without locking and find the closest hit.
    /// Returns true if a hit was found and writes the result to out.
    /// </summary>
    public bool CastAABoxNoLockClosest(in AABoxCast box, out BroadPhaseCastResult result, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        // Same lock rule as CastAABoxNoLock; result is valid only when true is returned.
        return ((BroadPhase)this).CastAABoxNoLockClosest(box, out result, broadPhaseLayerFilter, objectLayerFilter);
    }

    /// <summary>
    /// Cast an AABB and collect all results.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint CastAABox(in AABoxCast box, Span<BroadPhaseCastResult> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        // Pins the caller's cast-result buffer for the native writes.
        fixed (BroadPhaseCastResult* r = &results.GetPinnableReference())
        {
            // totalHits counts all hits, including those that did not fit.
            totalHits = Jolt.PInvoke.BroadPhaseQuadTree_CastAABox(this, box, r, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            // Clamp so the return value never exceeds the span length, e.g. 3 for a 3-slot span
            // with 7 hits.
            return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Cast an AABB and find the closest hit.
    /// Returns true if a hit was found and writes the result to out.
    /// </summary>
    public bool CastAABoxClosest(in AABoxCast box, out BroadPhaseCastResult result, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        // Nonzero native result means a hit was written to result.
        return Jolt.PInvoke.BroadPhaseQuadTree_CastAABoxClosest(this, box, out result, broadPhaseLayerFilter, objectLayerFilter) != 0;
    }

    /// <summary>
    /// Find all body pairs that need to be tested for collision.
    /// Returns the number of results written to the results span.
    /// </summary>
    public uint FindCollidingPairs(Span<uint> activeBodies, float speculativeContactDistance, ObjectVsBroadPhaseLayerFilter objectVsBroadPhaseLayerFilter, ObjectLayerPairFilter objectLayerPairFilter, Span<BodyPair> results, out uint totalHits)
    {
        // Compare totalHits with the span length to detect pairs that were dropped.
        return ((BroadPhase)this).FindCollidingPairs(activeBodies, speculativeContactDistance, objectVsBroadPhaseLayerFilter, objectLayerPairFilter, results, out totalHits);
    }

    /// <summary>
    /// Gets the bounds of the entire broad phase.
    /// </summary>
    public AABox GetBounds()
    {
        // Queried through the BroadPhaseQuery view of the same handle.
        return ((BroadPhaseQuery)this).GetBounds();
    }

    /// <summary>
    /// Disposes the broad phase and frees associated resources.
    /// </summary>
    public void Dispose()
    {
        // Destroys the native tree; handles converted to BroadPhase or BroadPhaseQuery become
        // invalid too.
        Jolt.PInvoke.BroadPhaseQuadTree_Destroy(this);
    }

    /// <summary>
    /// Both conversions reinterpret the same handle, so all views share one native object and
    /// lifetime.
    /// </summary>
    public static implicit operator BroadPhase(BroadPhaseQuadTree value) => Unsafe.BitCast<BroadPhaseQuadTree, BroadPhase>(value);
    public static implicit operator BroadPhaseQuery(BroadPhaseQuadTree value) => Unsafe.BitCast<BroadPhaseQuadTree, BroadPhaseQuery>(value);

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator BroadPhaseQuadTree(void* ptr) => new BroadPhaseQuadTree { Pointer = new Handle((nint)ptr) };
}
