/*
 * Exposes a native broad phase through a value struct that holds one handle, and forwards each
 * method to a PInvoke entry point. Spans passed in are pinned only while the native call runs.
 * Methods that fill a result span return a count clamped to the span's length and report the
 * native total through totalHits. The generic ray, box, sphere, point and oriented-box queries,
 * and GetBounds, reinterpret the handle as BroadPhaseQuery. The struct declares no Dispose, so the
 * native object is not freed through this wrapper.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using System.Text;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<BroadPhase, BroadPhase.Handle>))]
public readonly struct BroadPhase : IInteropHandle<BroadPhase.Handle, BroadPhase>, INullable
{
    /// <summary>
    /// Explicit layout places Data at offset 0 and gives the struct a size of at least 32 bytes,
    /// regardless of the default field layout rules.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct UpdateState
    {
        [FieldOffset(0)]
        public nint_4 Data;
    }

    /// <summary>
    /// Init, Optimize, FrameSync and the lock pair pass only the handle and their arguments; the
    /// managed side does not check or enforce any order between them.
    /// </summary>
    public void Init(BodyManager bodyManager, BroadPhaseLayerInterface layerInterface) => Jolt.PInvoke.BroadPhase_Init(this, bodyManager, layerInterface);

    public void Optimize() => Jolt.PInvoke.BroadPhase_Optimize(this);

    public void FrameSync() => Jolt.PInvoke.BroadPhase_FrameSync(this);

    public void LockModifications() => Jolt.PInvoke.BroadPhase_LockModifications(this);

    public void UnlockModifications() => Jolt.PInvoke.BroadPhase_UnlockModifications(this);

    /// <summary>
    /// An empty span pins as a null pointer with length 0, and the pointer stays pinned only inside
    /// the fixed block.
    /// </summary>
    public unsafe void RemoveBodies(Span<uint> bodies)
    {
        fixed (uint* bodiesPtr = &bodies.GetPinnableReference())
        {
            Jolt.PInvoke.BroadPhase_RemoveBodies(this, bodiesPtr, bodies.Length);
        }
    }

    /// <summary>
    /// takeLock defaults to true and is converted to Bool8 before the native call.
    /// </summary>
    public unsafe void NotifyBodiesAABBChanged(Span<uint> bodies, bool takeLock = true)
    {
        fixed (uint* bodiesPtr = &bodies.GetPinnableReference())
        {
            Jolt.PInvoke.BroadPhase_NotifyBodiesAABBChanged(this, bodiesPtr, bodies.Length, (Bool8)takeLock);
        }
    }

    public unsafe void NotifyBodiesLayerChanged(Span<uint> bodies)
    {
        fixed (uint* bodiesPtr = &bodies.GetPinnableReference())
        {
            Jolt.PInvoke.BroadPhase_NotifyBodiesLayerChanged(this, bodiesPtr, bodies.Length);
        }
    }

    /// <summary>
    /// Both spans are pinned together, and the native call receives the results capacity as a uint.
    /// Example: results holds 16 and the native total is 40, so totalHits becomes 40 and the method
    /// returns 16; comparing the two shows the caller that the buffer was too small.
    /// </summary>
    public unsafe uint FindCollidingPairs(Span<uint> activeBodies, float speculativeContactDistance, ObjectVsBroadPhaseLayerFilter objectVsBroadPhaseLayerFilter, ObjectLayerPairFilter objectLayerPairFilter, Span<BodyPair> results, out uint totalHits)
    {
        fixed (uint* activeBodiesPtr = &activeBodies.GetPinnableReference())
        fixed (BodyPair* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.BroadPhase_FindCollidingPairs(this, activeBodiesPtr, activeBodies.Length, speculativeContactDistance, objectVsBroadPhaseLayerFilter, objectLayerPairFilter, resultsPtr, (uint)results.Length);
            // Equivalent to the minimum of totalHits and results.Length, so the returned count can
            // always be used to slice results.
            return totalHits < (uint)results.Length ? totalHits : (uint)results.Length;
        }
    }

    /// <summary>
    /// Counts work as in FindCollidingPairs: the method returns the smaller of totalHits and
    /// results.Length.
    /// </summary>
    public unsafe uint CastAABoxNoLock(in AABoxCast box, Span<BroadPhaseCastResult> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        fixed (BroadPhaseCastResult* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.BroadPhase_CastAABoxNoLock(this, box, resultsPtr, (uint)results.Length, broadPhaseLayerFilter, objectLayerFilter);
            return totalHits < (uint)results.Length ? totalHits : (uint)results.Length;
        }
    }

    /// <summary>
    /// Any non-zero native return value maps to true.
    /// </summary>
    public bool CastAABoxNoLockClosest(in AABoxCast box, out BroadPhaseCastResult result, BroadPhaseLayerFilter broadPhaseLayerFilter, ObjectLayerFilter objectLayerFilter)
    {
        return Jolt.PInvoke.BroadPhase_CastAABoxNoLockClosest(this, box, out result, broadPhaseLayerFilter, objectLayerFilter) is not 0;
    }

    /// <summary>
    /// BitCast reuses the handle value as a BroadPhaseQuery without a native call; the query
    /// forwards below go through this conversion and keep default filter arguments.
    /// </summary>
    public static implicit operator BroadPhaseQuery(BroadPhase value) => Unsafe.BitCast<BroadPhase, BroadPhaseQuery>(value);

    public uint CastRay(in RayCast ray, Span<BroadPhaseCastResult> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default) => ((BroadPhaseQuery)this).CastRay(ray, results, out totalHits, broadPhaseLayerFilter, objectLayerFilter);

    public bool CastRayClosest(in RayCast ray, out BroadPhaseCastResult result, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default) => ((BroadPhaseQuery)this).CastRayClosest(ray, out result, broadPhaseLayerFilter, objectLayerFilter);

    public uint CollideAABox(in AABox box, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default) => ((BroadPhaseQuery)this).CollideAABox(box, results, out totalHits, broadPhaseLayerFilter, objectLayerFilter);

    public uint CollideSphere(float3 center, float radius, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default) => ((BroadPhaseQuery)this).CollideSphere(center, radius, results, out totalHits, broadPhaseLayerFilter, objectLayerFilter);

    public uint CollidePoint(float3 point, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default) => ((BroadPhaseQuery)this).CollidePoint(point, results, out totalHits, broadPhaseLayerFilter, objectLayerFilter);

    public uint CollideOrientedBox(OrientedBox box, Span<uint> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default) => ((BroadPhaseQuery)this).CollideOrientedBox(box, results, out totalHits, broadPhaseLayerFilter, objectLayerFilter);

    public uint CastAABox(in AABoxCast box, Span<BroadPhaseCastResult> results, out uint totalHits, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default) => ((BroadPhaseQuery)this).CastAABox(box, results, out totalHits, broadPhaseLayerFilter, objectLayerFilter);

    public bool CastAABoxClosest(in AABoxCast box, out BroadPhaseCastResult result, BroadPhaseLayerFilter broadPhaseLayerFilter = default, ObjectLayerFilter objectLayerFilter = default) => ((BroadPhaseQuery)this).CastAABoxClosest(box, out result, broadPhaseLayerFilter, objectLayerFilter);

    public AABox GetBounds() => ((BroadPhaseQuery)this).GetBounds();

    /// <summary>
    /// A default instance holds 0 here, which IsNull reports as having no native object.
    /// </summary>
    public required Handle Pointer { get; init; }

    public readonly bool IsNull() => Pointer.Value is 0;

    /// <summary>
    /// Does no validation: any pointer, including null, is wrapped as it is.
    /// </summary>
    public static unsafe implicit operator BroadPhase(void* ptr) => new()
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
        /// Produces text such as "Handle { Value = 255 }"; PrintMembers always returns true, so the
        /// trailing space is always written.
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

        public override readonly int GetHashCode() => EqualityComparer<nint>.Default.GetHashCode(Value);

        /// <summary>
        /// Any object that is not a Handle, including null, compares unequal; two Handle values
        /// compare by Value alone.
        /// </summary>
        public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is Handle other && Equals(other);

        public readonly bool Equals(Handle other) => EqualityComparer<nint>.Default.Equals(Value, other.Value);

        public readonly void Deconstruct(out nint Value)
        {
            Value = this.Value;
        }
    }
}
