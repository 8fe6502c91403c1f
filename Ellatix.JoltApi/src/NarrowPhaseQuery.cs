/*
 * Wraps a native narrow-phase query object behind one pointer-sized handle and forwards each query
 * to a matching Jolt.PInvoke entry point, passing this struct as the first argument. Single-result
 * queries turn the native answer into a bool and hand the hit back through a ref or out parameter.
 * Queries with a totalHits out parameter pin a caller-owned span, give the native side its address
 * and length, report the native total through totalHits and return that total capped at the span
 * length. The batch ray casts instead check that the output span is at least as long as the ray
 * span and return the native count unchanged. The struct's only state is its handle, so every copy
 * addresses the same native object.
 */
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[MarshalGenerator<InteropHandle>]
[NativeMarshalling(typeof(InteropHandleMarshaller<NarrowPhaseQuery, NarrowPhaseQuery.Handle>))]
public readonly partial struct NarrowPhaseQuery : IInteropHandle<NarrowPhaseQuery.Handle, NarrowPhaseQuery>, INullable
{
    /// <summary>
    /// Hands both handles to the native object in one call; this struct keeps no reference to
    /// either, since Pointer is its only state.
    /// </summary>
    public void Init(BodyLockInterface bodyLockInterface, BroadPhaseQuery broadPhaseQuery)
    {
        Jolt.PInvoke.NarrowPhaseQuery_Init(this, bodyLockInterface, broadPhaseQuery);
    }

    /// <summary>
    /// Single-ray query without settings or a shape filter. Because hit is passed by ref, the value
    /// the caller stored in it reaches the native call, and whatever the native side writes
    /// replaces it in the same variable. The native answer is cast straight to bool.
    /// </summary>
    public bool CastRay(in RRayCast ray,
                        ref RayCastResult hit,
                        BroadPhaseLayerFilter broadPhaseLayerFilter = default,
                        ObjectLayerFilter objectLayerFilter = default,
                        BodyFilter bodyFilter = default)
    {
        return (bool)Jolt.PInvoke.NarrowPhaseQuery_CastRay(this,
                                                           ray,
                                                           ref hit,
                                                           broadPhaseLayerFilter,
                                                           objectLayerFilter,
                                                           bodyFilter);
    }

    /// <summary>
    /// Multi-hit ray query bounded by the caller's span. The return is the native total capped at
    /// results.Length, so a loop over it never runs past the span. totalHits keeps the uncapped
    /// figure, which lets a caller see that more hits existed than fitted.
    /// </summary>
    public uint CastRay(in RRayCast ray,
                        RayCastSettings rayCastSettings,
                        Span<RayCastResult> results,
                        out uint totalHits,
                        BroadPhaseLayerFilter broadPhaseLayerFilter = default,
                        ObjectLayerFilter objectLayerFilter = default,
                        BodyFilter bodyFilter = default,
                        ShapeFilter shapeFilter = default)
    {
        unsafe
        {
            // Pinning stops the garbage collector from moving the span's memory while the native
            // call holds resultsPtr; the pointer is valid only inside this block. An empty span
            // pins to a null pointer and is passed with a capacity of 0.
            fixed (RayCastResult* resultsPtr = &results.GetPinnableReference())
            {
                totalHits = Jolt.PInvoke.NarrowPhaseQuery_CastRay_2(this,
                                                                    ray,
                                                                    rayCastSettings,
                                                                    resultsPtr,
                                                                    (uint)results.Length,
                                                                    broadPhaseLayerFilter,
                                                                    objectLayerFilter,
                                                                    bodyFilter,
                                                                    shapeFilter);

                // Caps the native total at the span length. With 8 slots and a total of 12 this
                // returns 8 while totalHits stays 12; with a total of 3 it returns 3. An empty
                // span always returns 0 here, whatever totalHits holds.
                return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
            }
        }
    }

    /// <param name="results">Must hold at least one element per ray.</param>
    /// <exception cref="ArgumentException">Thrown when <paramref name="results"/> is shorter than <paramref name="rays"/>.</exception>
    public uint CastRaysClosest(ReadOnlySpan<RRayCast> rays,
                                RayCastSettings rayCastSettings,
                                Span<RayCastResult> results,
                                BroadPhaseLayerFilter broadPhaseLayerFilter = default,
                                ObjectLayerFilter objectLayerFilter = default,
                                BodyFilter bodyFilter = default,
                                ShapeFilter shapeFilter = default)
    {
        // Batch form of the ray cast: both spans are pinned together and passed with their lengths
        // as nuint. The native return value comes back unchanged, without the cap against the span
        // length that the totalHits overloads apply.
        unsafe
        {
            // Both pins are taken before the length check, so the check and the throw run with the
            // buffers already fixed; leaving the fixed block by an exception releases both pins.
            fixed (RayCastResult* resultsPtr = &results.GetPinnableReference())
            fixed (RRayCast* raysPtr = &rays.GetPinnableReference())
            {
                // Enforces the documented precondition. Four rays with three result slots throws;
                // four rays with six slots passes, and the native side is told the capacity is 6,
                // not 4. Equal lengths pass, including two empty spans.
                if (results.Length < rays.Length)
                {
                    throw new ArgumentException("results must hold at least one element per ray.", nameof(results));
                }

                return Jolt.PInvoke.NarrowPhaseQuery_CastRaysClosest(this,
                                                                     raysPtr,
                                                                     (nuint)rays.Length,
                                                                     rayCastSettings,
                                                                     resultsPtr,
                                                                     (nuint)results.Length,
                                                                     broadPhaseLayerFilter,
                                                                     objectLayerFilter,
                                                                     bodyFilter,
                                                                     shapeFilter);
            }
        }
    }

    /// <param name="hits">Must hold at least one element per ray.</param>
    /// <exception cref="ArgumentException">Thrown when <paramref name="hits"/> is shorter than <paramref name="rays"/>.</exception>
    public uint CastRaysAny(ReadOnlySpan<RRayCast> rays,
                            RayCastSettings rayCastSettings,
                            Span<bool> hits,
                            BroadPhaseLayerFilter broadPhaseLayerFilter = default,
                            ObjectLayerFilter objectLayerFilter = default,
                            BodyFilter bodyFilter = default,
                            ShapeFilter shapeFilter = default)
    {
        // Same batch pattern as CastRaysClosest, but each ray gets one bool slot in hits instead
        // of a full result. The native return is likewise passed back as it is.
        unsafe
        {
            // A managed bool is one byte, so hitsPtr addresses consecutive one-byte slots, one per
            // element of hits.
            fixed (bool* hitsPtr = &hits.GetPinnableReference())
            fixed (RRayCast* raysPtr = &rays.GetPinnableReference())
            {
                // Same precondition as the closest batch: hits may be longer than rays, and then
                // its full length is passed on as the capacity.
                if (hits.Length < rays.Length)
                {
                    throw new ArgumentException("hits must hold at least one element per ray.", nameof(hits));
                }

                return Jolt.PInvoke.NarrowPhaseQuery_CastRaysAny(this,
                                                                 raysPtr,
                                                                 (nuint)rays.Length,
                                                                 rayCastSettings,
                                                                 hitsPtr,
                                                                 (nuint)hits.Length,
                                                                 broadPhaseLayerFilter,
                                                                 objectLayerFilter,
                                                                 bodyFilter,
                                                                 shapeFilter);
            }
        }
    }

    /// <summary>
    /// Closest single hit, with settings and a shape filter added to the plain CastRay. The native
    /// integer is treated as a hit for any nonzero value, and result is taken as an out parameter
    /// of the native call.
    /// </summary>
    public bool CastRayClosest(in RRayCast ray,
                               RayCastSettings rayCastSettings,
                               out RayCastResult result,
                               BroadPhaseLayerFilter broadPhaseLayerFilter = default,
                               ObjectLayerFilter objectLayerFilter = default,
                               BodyFilter bodyFilter = default,
                               ShapeFilter shapeFilter = default)
    {
        return Jolt.PInvoke.NarrowPhaseQuery_CastRayClosest(this,
                                                            ray,
                                                            rayCastSettings,
                                                            out result,
                                                            broadPhaseLayerFilter,
                                                            objectLayerFilter,
                                                            bodyFilter,
                                                            shapeFilter) != 0;
    }

    /// <summary>
    /// Point query using the same pin, report and cap pattern as the multi-hit CastRay: totalHits
    /// receives the native count and the return never exceeds results.Length.
    /// </summary>
    public uint CollidePoint(float3 point,
                             Span<CollidePointResult> results,
                             out uint totalHits,
                             BroadPhaseLayerFilter broadPhaseLayerFilter = default,
                             ObjectLayerFilter objectLayerFilter = default,
                             BodyFilter bodyFilter = default,
                             ShapeFilter shapeFilter = default)
    {
        unsafe
        {
            fixed (CollidePointResult* resultsPtr = &results.GetPinnableReference())
            {
                totalHits = Jolt.PInvoke.NarrowPhaseQuery_CollidePoint(this,
                                                                       point,
                                                                       resultsPtr,
                                                                       (uint)results.Length,
                                                                       broadPhaseLayerFilter,
                                                                       objectLayerFilter,
                                                                       bodyFilter,
                                                                       shapeFilter);

                // Cap examples: 5 slots and a total of 2 returns 2; 5 slots and a total of 9
                // returns 5 with 9 left in totalHits; 0 slots returns 0 for any total.
                return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
            }
        }
    }

    /// <summary>
    /// Shape overlap query that fills up to results.Length entries. The transform is taken by in,
    /// so the 4x4 matrix goes by read-only reference instead of by value; scale, settings and
    /// baseOffset are forwarded as given.
    /// </summary>
    public uint CollideShape(Shape shape,
                             float3 shapeScale,
                             in float4x4 centerOfMassTransform,
                             CollideShapeSettings collideShapeSettings,
                             float3 baseOffset,
                             Span<CollideShapeResult> results,
                             out uint totalHits,
                             BroadPhaseLayerFilter broadPhaseLayerFilter = default,
                             ObjectLayerFilter objectLayerFilter = default,
                             BodyFilter bodyFilter = default,
                             ShapeFilter shapeFilter = default)
    {
        unsafe
        {
            fixed (CollideShapeResult* resultsPtr = &results.GetPinnableReference())
            {
                totalHits = Jolt.PInvoke.NarrowPhaseQuery_CollideShape(this,
                                                                       shape,
                                                                       shapeScale,
                                                                       centerOfMassTransform,
                                                                       collideShapeSettings,
                                                                       baseOffset,
                                                                       resultsPtr,
                                                                       (uint)results.Length,
                                                                       broadPhaseLayerFilter,
                                                                       objectLayerFilter,
                                                                       bodyFilter,
                                                                       shapeFilter);

                // Returns the smaller of totalHits and results.Length, keeping the caller's reads
                // inside the span.
                return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
            }
        }
    }

    /// <summary>
    /// Closest-result form of CollideShape. The same inputs go to a separate native entry that
    /// fills result through out, and its integer answer becomes true for any nonzero value.
    /// </summary>
    public bool CollideShapeClosest(Shape shape,
                                    float3 shapeScale,
                                    in float4x4 centerOfMassTransform,
                                    CollideShapeSettings collideShapeSettings,
                                    float3 baseOffset,
                                    out CollideShapeResult result,
                                    BroadPhaseLayerFilter broadPhaseLayerFilter = default,
                                    ObjectLayerFilter objectLayerFilter = default,
                                    BodyFilter bodyFilter = default,
                                    ShapeFilter shapeFilter = default)
    {
        return Jolt.PInvoke.NarrowPhaseQuery_CollideShapeClosest(this,
                                                                 shape,
                                                                 shapeScale,
                                                                 centerOfMassTransform,
                                                                 collideShapeSettings,
                                                                 baseOffset,
                                                                 out result,
                                                                 broadPhaseLayerFilter,
                                                                 objectLayerFilter,
                                                                 bodyFilter,
                                                                 shapeFilter) != 0;
    }

    /// <summary>
    /// Takes exactly the same arguments as CollideShape and differs only in the native entry it
    /// calls, so either can be used at a call site without changing its arguments.
    /// </summary>
    public uint CollideShapeWithInternalEdgeRemoval(Shape shape,
                                                    float3 shapeScale,
                                                    in float4x4 centerOfMassTransform,
                                                    CollideShapeSettings collideShapeSettings,
                                                    float3 baseOffset,
                                                    Span<CollideShapeResult> results,
                                                    out uint totalHits,
                                                    BroadPhaseLayerFilter broadPhaseLayerFilter = default,
                                                    ObjectLayerFilter objectLayerFilter = default,
                                                    BodyFilter bodyFilter = default,
                                                    ShapeFilter shapeFilter = default)
    {
        unsafe
        {
            fixed (CollideShapeResult* resultsPtr = &results.GetPinnableReference())
            {
                totalHits = Jolt.PInvoke.NarrowPhaseQuery_CollideShapeWithInternalEdgeRemoval(this,
                                                                                              shape,
                                                                                              shapeScale,
                                                                                              centerOfMassTransform,
                                                                                              collideShapeSettings,
                                                                                              baseOffset,
                                                                                              resultsPtr,
                                                                                              (uint)results.Length,
                                                                                              broadPhaseLayerFilter,
                                                                                              objectLayerFilter,
                                                                                              bodyFilter,
                                                                                              shapeFilter);

                // Same cap as CollideShape: a 16-slot span with a total of 40 returns 16 and
                // leaves 40 in totalHits.
                return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
            }
        }
    }

    /// <summary>
    /// Closest-result counterpart of CollideShapeWithInternalEdgeRemoval, matching
    /// CollideShapeClosest argument for argument and using the same nonzero test.
    /// </summary>
    public bool CollideShapeWithInternalEdgeRemovalClosest(Shape shape,
                                                           float3 shapeScale,
                                                           in float4x4 centerOfMassTransform,
                                                           CollideShapeSettings collideShapeSettings,
                                                           float3 baseOffset,
                                                           out CollideShapeResult result,
                                                           BroadPhaseLayerFilter broadPhaseLayerFilter = default,
                                                           ObjectLayerFilter objectLayerFilter = default,
                                                           BodyFilter bodyFilter = default,
                                                           ShapeFilter shapeFilter = default)
    {
        return Jolt.PInvoke.NarrowPhaseQuery_CollideShapeWithInternalEdgeRemovalClosest(this,
                                                                                        shape,
                                                                                        shapeScale,
                                                                                        centerOfMassTransform,
                                                                                        collideShapeSettings,
                                                                                        baseOffset,
                                                                                        out result,
                                                                                        broadPhaseLayerFilter,
                                                                                        objectLayerFilter,
                                                                                        bodyFilter,
                                                                                        shapeFilter) != 0;
    }

    /// <summary>
    /// Multi-hit shape cast. The cast description is taken by in and forwarded with an explicit in,
    /// so it travels by read-only reference all the way into the native call.
    /// </summary>
    public uint CastShape(in RShapeCast shapeCast,
                          ShapeCastSettings shapeCastSettings,
                          float3 baseOffset,
                          Span<ShapeCastResult> results,
                          out uint totalHits,
                          BroadPhaseLayerFilter broadPhaseLayerFilter = default,
                          ObjectLayerFilter objectLayerFilter = default,
                          BodyFilter bodyFilter = default,
                          ShapeFilter shapeFilter = default)
    {
        unsafe
        {
            fixed (ShapeCastResult* resultsPtr = &results.GetPinnableReference())
            {
                totalHits = Jolt.PInvoke.NarrowPhaseQuery_CastShape(this,
                                                                    in shapeCast,
                                                                    shapeCastSettings,
                                                                    baseOffset,
                                                                    resultsPtr,
                                                                    (uint)results.Length,
                                                                    broadPhaseLayerFilter,
                                                                    objectLayerFilter,
                                                                    bodyFilter,
                                                                    shapeFilter);

                // Same cap as the other multi-hit queries; a total exactly equal to the span
                // length returns that length.
                return totalHits >= (uint)results.Length ? (uint)results.Length : totalHits;
            }
        }
    }

    /// <summary>
    /// Closest single result of a shape cast; the nonzero comparison turns the native integer into
    /// the returned bool.
    /// </summary>
    public bool CastShapeClosest(in RShapeCast shapeCast,
                                 ShapeCastSettings shapeCastSettings,
                                 float3 baseOffset,
                                 out ShapeCastResult result,
                                 BroadPhaseLayerFilter broadPhaseLayerFilter = default,
                                 ObjectLayerFilter objectLayerFilter = default,
                                 BodyFilter bodyFilter = default,
                                 ShapeFilter shapeFilter = default)
    {
        return Jolt.PInvoke.NarrowPhaseQuery_CastShapeClosest(this,
                                                              in shapeCast,
                                                              shapeCastSettings,
                                                              baseOffset,
                                                              out result,
                                                              broadPhaseLayerFilter,
                                                              objectLayerFilter,
                                                              bodyFilter,
                                                              shapeFilter) != 0;
    }

    /// <summary>
    /// Unlike the other queries, this fills no caller buffer: the value returned by the native call
    /// is wrapped in a new NativeHandleArray of TransformedShape, which is what the caller
    /// receives.
    /// </summary>
    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box,
                                                                        BroadPhaseLayerFilter broadPhaseLayerFilter = default,
                                                                        ObjectLayerFilter objectLayerFilter = default,
                                                                        BodyFilter bodyFilter = default,
                                                                        ShapeFilter shapeFilter = default)
    {
        return new NativeHandleArray<TransformedShape>(Jolt.PInvoke.NarrowPhaseQuery_CollectTransformedShapes(this,
                                                                                                               box,
                                                                                                               broadPhaseLayerFilter,
                                                                                                               objectLayerFilter,
                                                                                                               bodyFilter,
                                                                                                               shapeFilter));
    }

    /// <summary>
    /// Raw native address held as a record struct, so two handles compare equal exactly when their
    /// Value fields match.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// The struct's only state. Being required, it must be set by every object initializer, yet
    /// default(NarrowPhaseQuery) still exists and carries a Value of 0.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// True for a Value of 0, which is what default instances carry, including the filter arguments
    /// left at their defaults in the queries above.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps any raw pointer, so a pointer from native code can be assigned straight to this type.
    /// A null pointer gives a value whose IsNull is true.
    /// </summary>
    public static unsafe implicit operator NarrowPhaseQuery(void* ptr) => new NarrowPhaseQuery { Pointer = new Handle((nint)ptr) };
}
