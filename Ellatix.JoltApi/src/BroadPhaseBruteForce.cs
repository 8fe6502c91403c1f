/*
 * Wraps a native brute-force broad phase in a value struct that holds one handle, and mixes two
 * kinds of members. The cast and collide queries, and the AABB change notification, call their own
 * BroadPhaseBruteForce native entry points. They pin spans for the duration of the call and clamp
 * the returned count to the buffer size. The other members reinterpret the handle as BroadPhase or
 * BroadPhaseQuery and reuse those wrappers; these include Init, RemoveBodies, FindCollidingPairs,
 * the no-lock casts and the locking pair. Create returns the native object, and Dispose passes it
 * to the native destroy call.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using System.Text;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BroadPhaseBruteForce, BroadPhaseBruteForce.Handle>))]
public readonly struct BroadPhaseBruteForce : IDisposable, IInteropHandle<BroadPhaseBruteForce.Handle, BroadPhaseBruteForce>, INullable
{
    /// <summary>
    /// Returns whatever handle the native call produces; use IsNull on the result when a zero
    /// handle must be handled.
    /// </summary>
    public static BroadPhaseBruteForce Create()
    {
        return Jolt.PInvoke.BroadPhaseBruteForce_Create();
    }

    /// <summary>
    /// Goes through the generic BroadPhase wrapper, so the pinning and the native entry point are
    /// those of BroadPhase.RemoveBodies.
    /// </summary>
    public void RemoveBodies(Span<uint> bodies) => ((BroadPhase)this).RemoveBodies(bodies);

    /// <summary>
    /// Unlike BroadPhase.NotifyBodiesAABBChanged, takeLock has no default here, and the call goes
    /// to the brute-force entry point rather than the generic one.
    /// </summary>
    public unsafe void NotifyBodiesAABBChanged(Span<uint> bodies, bool takeLock)
    {
        fixed (uint* bodiesPtr = &bodies.GetPinnableReference())
        {
            Jolt.PInvoke.BroadPhaseBruteForce_NotifyBodiesAABBChanged(this, bodiesPtr, bodies.Length, (Bool8)takeLock);
        }
    }

    public void NotifyBodiesLayerChanged(Span<uint> bodies) => ((BroadPhase)this).NotifyBodiesLayerChanged(bodies);

    /// <summary>
    /// Pins results (an empty span gives a null pointer) and passes its length as the capacity,
    /// while totalHits receives the native count. Example: a 4-slot span with 9 native hits returns
    /// 4 and leaves totalHits at 9, so a totalHits larger than the return value means the buffer
    /// was too small.
    /// </summary>
    public unsafe uint CastRay(in RayCast ray, Span<BroadPhaseCastResult> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        fixed (BroadPhaseCastResult* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.BroadPhaseBruteForce_CastRay(this, ray, resultsPtr, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            return totalHits < (uint)results.Length ? totalHits : (uint)results.Length;
        }
    }

    /// <summary>
    /// Any non-zero native return maps to true; these filter parameters have no defaults, unlike
    /// the BroadPhase query forwards.
    /// </summary>
    public bool CastRayClosest(in RayCast ray, out BroadPhaseCastResult result, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        return Jolt.PInvoke.BroadPhaseBruteForce_CastRayClosest(this, ray, out result, broadPhaseLayerFilter, objectLayerFilter) is not 0;
    }

    /// <summary>
    /// The AABox, sphere, point and oriented-box collide methods fill a span of uint entries rather
    /// than cast results, but use the same capacity and clamping scheme as CastRay.
    /// </summary>
    public unsafe uint CollideAABox(in AABox box, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        fixed (uint* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.BroadPhaseBruteForce_CollideAABox(this, box, resultsPtr, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            return totalHits < (uint)results.Length ? totalHits : (uint)results.Length;
        }
    }

    public unsafe uint CollideSphere(float3 center, float radius, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        fixed (uint* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.BroadPhaseBruteForce_CollideSphere(this, center, radius, resultsPtr, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            return totalHits < (uint)results.Length ? totalHits : (uint)results.Length;
        }
    }

    public unsafe uint CollidePoint(float3 point, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        fixed (uint* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.BroadPhaseBruteForce_CollidePoint(this, point, resultsPtr, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            return totalHits < (uint)results.Length ? totalHits : (uint)results.Length;
        }
    }

    public unsafe uint CollideOrientedBox(OrientedBox box, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        fixed (uint* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.BroadPhaseBruteForce_CollideOrientedBox(this, box, resultsPtr, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            return totalHits < (uint)results.Length ? totalHits : (uint)results.Length;
        }
    }

    /// <summary>
    /// The two no-lock AABox casts forward through BroadPhase, so they reach the generic broad
    /// phase entry points, not brute-force ones.
    /// </summary>
    public uint CastAABoxNoLock(in AABoxCast box, Span<BroadPhaseCastResult> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter) => ((BroadPhase)this).CastAABoxNoLock(in box, results, out totalHits, broadPhaseLayerFilter, objectLayerFilter);

    public bool CastAABoxNoLockClosest(in AABoxCast box, out BroadPhaseCastResult result, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter) => ((BroadPhase)this).CastAABoxNoLockClosest(in box, out result, broadPhaseLayerFilter, objectLayerFilter);

    public unsafe uint CastAABox(in AABoxCast box, Span<BroadPhaseCastResult> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        fixed (BroadPhaseCastResult* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.BroadPhaseBruteForce_CastAABox(this, box, resultsPtr, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            return totalHits < (uint)results.Length ? totalHits : (uint)results.Length;
        }
    }

    public bool CastAABoxClosest(in AABoxCast box, out BroadPhaseCastResult result, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        return Jolt.PInvoke.BroadPhaseBruteForce_CastAABoxClosest(this, box, out result, broadPhaseLayerFilter, objectLayerFilter) is not 0;
    }

    /// <summary>
    /// Forwards to BroadPhase.FindCollidingPairs, which clamps the return value to results.Length.
    /// </summary>
    public uint FindCollidingPairs(Span<uint> activeBodies, float speculativeContactDistance, ObjectVsBroadPhaseLayerFilter objectVsBroadPhaseLayerFilter, ObjectLayerPairFilter objectLayerPairFilter, Span<BodyPair> results, out uint totalHits) => ((BroadPhase)this).FindCollidingPairs(activeBodies, speculativeContactDistance, objectVsBroadPhaseLayerFilter, objectLayerPairFilter, results, out totalHits);

    public AABox GetBounds() => ((BroadPhaseQuery)this).GetBounds();

    /// <summary>
    /// Both conversions reinterpret the struct's bits with Unsafe.BitCast, carrying the handle
    /// value over without a native call; every forwarding member here depends on them.
    /// </summary>
    public static implicit operator BroadPhase(BroadPhaseBruteForce value) => Unsafe.BitCast<BroadPhaseBruteForce, BroadPhase>(value);

    public static implicit operator BroadPhaseQuery(BroadPhaseBruteForce value) => Unsafe.BitCast<BroadPhaseBruteForce, BroadPhaseQuery>(value);

    /// <summary>
    /// The handle value is not cleared in this copy or any other, so IsNull stays false after
    /// disposal.
    /// </summary>
    public readonly void Dispose()
    {
        Jolt.PInvoke.BroadPhaseBruteForce_Destroy(this);
    }

    /// <summary>
    /// Lifecycle and locking calls go through BroadPhase, and nothing on the managed side orders
    /// them.
    /// </summary>
    public void Init(BodyManager bodyManager, BroadPhaseLayerInterface layerInterface) => ((BroadPhase)this).Init(bodyManager, layerInterface);

    public void Optimize() => ((BroadPhase)this).Optimize();

    public void FrameSync() => ((BroadPhase)this).FrameSync();

    public void LockModifications() => ((BroadPhase)this).LockModifications();

    public void UnlockModifications() => ((BroadPhase)this).UnlockModifications();

    /// <summary>
    /// Object initializers must set this, but default instances still hold 0, which IsNull reports
    /// as null.
    /// </summary>
    public required Handle Pointer { get; init; }

    public readonly bool IsNull() => Pointer.Value is 0;

    /// <summary>
    /// Wraps the raw pointer without checks; a null pointer gives a handle of 0.
    /// </summary>
    public static unsafe implicit operator BroadPhaseBruteForce(void* ptr) => new()
    {
        Pointer = new Handle((nint)ptr),
    };

    public struct Handle : IEquatable<Handle>
    {
        public nint Value { get; set; }

        public Handle(nint Value)
        {
            this.Value = Value;
        }

        /// <summary>
        /// Formats as "Handle { Value = 16 }"; the space before the brace is always added because
        /// PrintMembers returns true.
        /// </summary>
        public override readonly string ToString()
        {
            StringBuilder builder = new();
            builder.Append("Handle");
            builder.Append(" { ");
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        private readonly bool PrintMembers(StringBuilder builder)
        {
            builder.Append("Value = ");
            builder.Append(Value.ToString());
            return true;
        }

        public static bool operator !=(Handle left, Handle right) => !left.Equals(right);

        public static bool operator ==(Handle left, Handle right) => left.Equals(right);

        /// <summary>
        /// Hashing and equality both use Value alone, so two handles that wrap the same pointer act
        /// as the same dictionary key.
        /// </summary>
        public override readonly int GetHashCode() => EqualityComparer<nint>.Default.GetHashCode(Value);

        public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is Handle other && Equals(other);

        public readonly bool Equals(Handle other) => EqualityComparer<nint>.Default.Equals(Value, other.Value);

        public readonly void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }
}
