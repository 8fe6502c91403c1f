using System;
using System.Runtime.InteropServices.Marshalling;

using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

/// <remarks>
/// <para>Represents the Jolt <c>CollideSphereVsTriangles</c> type.</para>
/// </remarks>
[InteropHandle,
 NativeMarshalling(typeof(InteropHandleMarshaller<CollideSphereVsTriangles, CollideSphereVsTriangles.Handle>))]
public readonly struct CollideSphereVsTriangles : IInteropHandle<CollideSphereVsTriangles.Handle, CollideSphereVsTriangles>, INullable
{
    /// <remarks>
    /// <para>Represents the Jolt <c>CollideSphereVsTriangles::Collide(const Vec3 &amp;, const Vec3 &amp;, const Vec3 &amp;, uint8, SubShapeID)</c> C++ method.</para>
    /// </remarks>
    public void Collide(float3 v0, float3 v1, float3 v2, byte activeEdges, uint subShapeID2)
    {
        // The triangle's three vertices and activeEdges are passed straight through without
        // validation.
        Jolt.PInvoke.CollideSphereVsTriangles_Collide(this, v0, v1, v2, (byte) activeEdges, (uint) subShapeID2);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        // This only checks for a zero handle. A disposed value still holds its old nonzero handle
        // and reports false.
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator CollideSphereVsTriangles(void* ptr)
    {
        // This wraps any pointer as-is, with no check and no change of ownership; a null pointer
        // gives a value whose IsNull returns true.
        return new CollideSphereVsTriangles { Pointer = new Handle((nint) ptr) };
    }

    /// <summary>
    /// <para>Represents the Jolt C++ <c>CollideSphereVsTriangles</c> type.</para>
    /// </summary>
    public record struct Handle(nint Value);
}

/// <remarks>
/// <para>Represents the Jolt <c>CollisionCollectorTraitsCastRay</c> type.</para>
/// </remarks>
[InteropHandle,
 NativeMarshalling(typeof(InteropHandleMarshaller<CollisionCollectorTraitsCastRay, CollisionCollectorTraitsCastRay.Handle>))]
public readonly struct CollisionCollectorTraitsCastRay : IDisposable, IInteropHandle<CollisionCollectorTraitsCastRay.Handle, CollisionCollectorTraitsCastRay>, INullable
{
    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionCollectorTraitsCastRay::CollisionCollectorTraitsCastRay()</c> C++ constructor.</para>
    /// </remarks>
    public static CollisionCollectorTraitsCastRay Create()
    {
        // Returns a new native object that the caller owns and must release with Dispose.
        return Jolt.PInvoke.CollisionCollectorTraitsCastRay_Create();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionCollectorTraitsCastRay::sGetInitialEarlyOutFraction()</c> C++ method.</para>
    /// </remarks>
    public static float GetInitialEarlyOutFraction()
    {
        // Static threshold value; no instance is needed to read it.
        return Jolt.PInvoke.CollisionCollectorTraitsCastRay_GetInitialEarlyOutFraction();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionCollectorTraitsCastRay::sGetShouldEarlyOutFraction()</c> C++ method.</para>
    /// </remarks>
    public static float GetShouldEarlyOutFraction()
    {
        // Static threshold value, read from native code on each call.
        return Jolt.PInvoke.CollisionCollectorTraitsCastRay_GetShouldEarlyOutFraction();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>~CollisionCollectorTraitsCastRay()</c> C++ destructor.</para>
    /// </remarks>
    public void Dispose()
    {
        // Frees the native traits object. Copies share the handle, so this should be called once.
        Jolt.PInvoke.CollisionCollectorTraitsCastRay_Destroy(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        // A zero handle means no native object; a disposed value is not detected here.
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator CollisionCollectorTraitsCastRay(void* ptr)
    {
        // Wraps the pointer without validation or ownership transfer.
        return new CollisionCollectorTraitsCastRay { Pointer = new Handle((nint) ptr) };
    }

    /// <summary>
    /// <para>Represents the Jolt C++ <c>CollisionCollectorTraitsCastRay</c> type.</para>
    /// </summary>
    public record struct Handle(nint Value);
}

/// <remarks>
/// <para>Represents the Jolt <c>CollisionCollectorTraitsCastShape</c> type.</para>
/// </remarks>
[InteropHandle,
 NativeMarshalling(typeof(InteropHandleMarshaller<CollisionCollectorTraitsCastShape, CollisionCollectorTraitsCastShape.Handle>))]
public readonly struct CollisionCollectorTraitsCastShape : IDisposable, IInteropHandle<CollisionCollectorTraitsCastShape.Handle, CollisionCollectorTraitsCastShape>, INullable
{
    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionCollectorTraitsCastShape::CollisionCollectorTraitsCastShape()</c> C++ constructor.</para>
    /// </remarks>
    public static CollisionCollectorTraitsCastShape Create()
    {
        // Returns a new native object that the caller owns and must release with Dispose.
        return Jolt.PInvoke.CollisionCollectorTraitsCastShape_Create();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionCollectorTraitsCastShape::sGetInitialEarlyOutFraction()</c> C++ method.</para>
    /// </remarks>
    public static float GetInitialEarlyOutFraction()
    {
        // Static threshold for shape casts; no instance is needed.
        return Jolt.PInvoke.CollisionCollectorTraitsCastShape_GetInitialEarlyOutFraction();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionCollectorTraitsCastShape::sGetShouldEarlyOutFraction()</c> C++ method.</para>
    /// </remarks>
    public static float GetShouldEarlyOutFraction()
    {
        // Static threshold for shape casts, read from native code on each call.
        return Jolt.PInvoke.CollisionCollectorTraitsCastShape_GetShouldEarlyOutFraction();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>~CollisionCollectorTraitsCastShape()</c> C++ destructor.</para>
    /// </remarks>
    public void Dispose()
    {
        // Frees the native traits object. Copies share the handle, so this should be called once.
        Jolt.PInvoke.CollisionCollectorTraitsCastShape_Destroy(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        // A zero handle means no native object; a disposed value is not detected here.
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator CollisionCollectorTraitsCastShape(void* ptr)
    {
        // Wraps the pointer without validation or ownership transfer.
        return new CollisionCollectorTraitsCastShape { Pointer = new Handle((nint) ptr) };
    }

    /// <summary>
    /// <para>Represents the Jolt C++ <c>CollisionCollectorTraitsCastShape</c> type.</para>
    /// </summary>
    public record struct Handle(nint Value);
}

/// <remarks>
/// <para>Represents the Jolt <c>CollisionCollectorTraitsCollideShape</c> type.</para>
/// </remarks>
[InteropHandle,
 NativeMarshalling(typeof(InteropHandleMarshaller<CollisionCollectorTraitsCollideShape, CollisionCollectorTraitsCollideShape.Handle>))]
public readonly struct CollisionCollectorTraitsCollideShape : IDisposable, IInteropHandle<CollisionCollectorTraitsCollideShape.Handle, CollisionCollectorTraitsCollideShape>, INullable
{
    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionCollectorTraitsCollideShape::CollisionCollectorTraitsCollideShape()</c> C++ constructor.</para>
    /// </remarks>
    public static CollisionCollectorTraitsCollideShape Create()
    {
        // Returns a new native object that the caller owns and must release with Dispose.
        return Jolt.PInvoke.CollisionCollectorTraitsCollideShape_Create();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionCollectorTraitsCollideShape::sGetInitialEarlyOutFraction()</c> C++ method.</para>
    /// </remarks>
    public static float GetInitialEarlyOutFraction()
    {
        // Static threshold for collide-shape queries; no instance is needed.
        return Jolt.PInvoke.CollisionCollectorTraitsCollideShape_GetInitialEarlyOutFraction();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionCollectorTraitsCollideShape::sGetShouldEarlyOutFraction()</c> C++ method.</para>
    /// </remarks>
    public static float GetShouldEarlyOutFraction()
    {
        // Static threshold for collide-shape queries, read from native code on each call.
        return Jolt.PInvoke.CollisionCollectorTraitsCollideShape_GetShouldEarlyOutFraction();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>~CollisionCollectorTraitsCollideShape()</c> C++ destructor.</para>
    /// </remarks>
    public void Dispose()
    {
        // Frees the native traits object. Copies share the handle, so this should be called once.
        Jolt.PInvoke.CollisionCollectorTraitsCollideShape_Destroy(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        // A zero handle means no native object; a disposed value is not detected here.
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator CollisionCollectorTraitsCollideShape(void* ptr)
    {
        // Wraps the pointer without validation or ownership transfer.
        return new CollisionCollectorTraitsCollideShape { Pointer = new Handle((nint) ptr) };
    }

    /// <summary>
    /// <para>Represents the Jolt C++ <c>CollisionCollectorTraitsCollideShape</c> type.</para>
    /// </summary>
    public record struct Handle(nint Value);
}

/// <remarks>
/// <para>Represents the Jolt <c>CollisionDispatch</c> type.</para>
/// <para>Class that handles collision detection between two shapes.</para>
/// </remarks>
[InteropHandle,
 NativeMarshalling(typeof(InteropHandleMarshaller<CollisionDispatch, CollisionDispatch.Handle>))]
public readonly struct CollisionDispatch : IDisposable, IInteropHandle<CollisionDispatch.Handle, CollisionDispatch>, INullable
{
    /// <remarks>
    /// <para>Represents the Jolt <c>new CollisionDispatch()</c> C++ constructor.</para>
    /// </remarks>
    public static CollisionDispatch Create()
    {
        // Creates a native instance owned by the caller, which must be released with Dispose. The
        // dispatch methods themselves are static and do not need an instance.
        return Jolt.PInvoke.CollisionDispatch_Create();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionDispatch::sCollideShapeVsShape(const Shape *, const Shape *, Vec3Arg, Vec3Arg, Mat44Arg, Mat44Arg, const SubShapeIDCreator &amp;, const SubShapeIDCreator &amp;, const CollideShapeSettings &amp;, CollideShapeResult *, int, uint &amp;, const ShapeFilter &amp;)</c> C++ method.</para>
    /// </remarks>
    /// <param name="shape1">The shape to collide</param>
    /// <param name="shape2">The shape to collide</param>
    /// <param name="scale1">Local space scale for shape 1</param>
    /// <param name="scale2">Local space scale for shape 2</param>
    /// <param name="centerOfMassTransform1">Center of mass transforms for the shape</param>
    /// <param name="centerOfMassTransform2">Center of mass transforms for the shape</param>
    /// <param name="subShapeIDCreator1">Class that is used to create sub shape ID's</param>
    /// <param name="subShapeIDCreator2">Class that is used to create sub shape ID's</param>
    /// <param name="collideShapeSettings">Collide shape settings</param>
    /// <param name="results">Output argument for collision results</param>
    /// <param name="totalHits">Total amount of hits that have been found</param>
    /// <param name="shapeFilter">Optional filter object to determine if shapes can collide</param>
    public static unsafe uint CollideShapeVsShape(Shape shape1, Shape shape2, float3 scale1, float3 scale2, in float4x4 centerOfMassTransform1, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, CollideShapeSettings collideShapeSettings, Span<CollideShapeResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        // The span is pinned so the garbage collector cannot move the buffer while native code
        // writes into it. An empty span yields a null pointer with length 0, so no result is
        // written. totalHits can still be nonzero in that case, and the method returns 0.
        fixed (CollideShapeResult* resultsPtr = &results.GetPinnableReference())
        {
            // totalHits is assigned before the clamp below so it always holds the unclamped native
            // count. It is set on every return path because it is an out parameter.
            totalHits = Jolt.PInvoke.CollisionDispatch_CollideShapeVsShape(shape1, shape2, scale1, scale2, in centerOfMassTransform1, in centerOfMassTransform2, subShapeIDCreator1, subShapeIDCreator2, collideShapeSettings, resultsPtr, (uint) results.Length, (ShapeFilter) shapeFilter);
            // The native call reports every hit it found, but it writes at most results.Length of
            // them. The return value is therefore clamped to the buffer size, so callers can slice
            // the span with it without reading past the written entries. For example, 7 hits with
            // a span of 4 returns 4 and sets totalHits to 7. Comparing totalHits with the return
            // value shows whether hits were dropped.
            return totalHits >= (uint) results.Length ? (uint) results.Length : totalHits;
        }
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionDispatch::sCollideShapeVsShapeClosest(const Shape *, const Shape *, Vec3Arg, Vec3Arg, Mat44Arg, Mat44Arg, const SubShapeIDCreator &amp;, const SubShapeIDCreator &amp;, const CollideShapeSettings &amp;, CollideShapeResult &amp;, const ShapeFilter &amp;)</c> C++ method.</para>
    /// </remarks>
    /// <param name="shape1">The shape to collide</param>
    /// <param name="shape2">The shape to collide</param>
    /// <param name="scale1">Local space scale for shape 1</param>
    /// <param name="scale2">Local space scale for shape 2</param>
    /// <param name="centerOfMassTransform1">Center of mass transforms for the shape</param>
    /// <param name="centerOfMassTransform2">Center of mass transforms for the shape</param>
    /// <param name="subShapeIDCreator1">Class that is used to create sub shape ID's</param>
    /// <param name="subShapeIDCreator2">Class that is used to create sub shape ID's</param>
    /// <param name="collideShapeSettings">Collide shape settings</param>
    /// <param name="result">Output argument for collision result</param>
    /// <param name="shapeFilter">Optional filter object to determine if shapes can collide</param>
    /// <returns>True if a collision result was found</returns>
    public static bool CollideShapeVsShapeClosest(Shape shape1, Shape shape2, float3 scale1, float3 scale2, in float4x4 centerOfMassTransform1, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, CollideShapeSettings collideShapeSettings, out CollideShapeResult result, ShapeFilter shapeFilter = default)
    {
        // The native function returns an integer flag; any nonzero value means a result was
        // written to result. When this returns false, result must not be relied on.
        return Jolt.PInvoke.CollisionDispatch_CollideShapeVsShapeClosest(shape1, shape2, scale1, scale2, in centerOfMassTransform1, in centerOfMassTransform2, subShapeIDCreator1, subShapeIDCreator2, collideShapeSettings, out result, (ShapeFilter) shapeFilter) != 0;
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionDispatch::sCastShapeVsShapeLocalSpace(ShapeCastArg, const ShapeCastSettings &amp;, const Shape *, Vec3Arg, const ShapeFilter &amp;, Mat44Arg, const SubShapeIDCreator &amp;, const SubShapeIDCreator &amp;, ShapeCastResult *, int, uint &amp;)</c> C++ method.</para>
    /// </remarks>
    /// <param name="shapeCastLocal">The shape cast</param>
    /// <param name="shapeCastSettings">Cast shape settings</param>
    /// <param name="shape">The shape to cast</param>
    /// <param name="scale">Local space scale for the shape</param>
    /// <param name="shapeFilter">Optional filter object to determine if shapes can collide</param>
    /// <param name="centerOfMassTransform2">Center of mass transforms for the shape</param>
    /// <param name="subShapeIDCreator1">Class that is used to create sub shape ID's</param>
    /// <param name="subShapeIDCreator2">Class that is used to create sub shape ID's</param>
    /// <param name="results">Output argument for collision results</param>
    /// <param name="totalHits">Total amount of hits that have been found</param>
    public static unsafe uint CastShapeVsShapeLocalSpace(in ShapeCast shapeCastLocal, ShapeCastSettings shapeCastSettings, Shape shape, float3 scale, ShapeFilter shapeFilter, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, Span<ShapeCastResult> results, out uint totalHits)
    {
        // Pinning keeps the result buffer fixed in memory for the duration of the native cast; an
        // empty span passes a null pointer and length 0.
        fixed (ShapeCastResult* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.CollisionDispatch_CastShapeVsShapeLocalSpace(in shapeCastLocal, shapeCastSettings, shape, scale, (ShapeFilter) shapeFilter, in centerOfMassTransform2, subShapeIDCreator1, subShapeIDCreator2, resultsPtr, (uint) results.Length);
            // Same clamp as in CollideShapeVsShape. The return value never exceeds results.Length,
            // while totalHits keeps the full native count.
            return totalHits >= (uint) results.Length ? (uint) results.Length : totalHits;
        }
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionDispatch::sCastShapeVsShapeLocalSpaceClosest(ShapeCastArg, const ShapeCastSettings &amp;, const Shape *, Vec3Arg, const ShapeFilter &amp;, Mat44Arg, const SubShapeIDCreator &amp;, const SubShapeIDCreator &amp;, ShapeCastResult &amp;)</c> C++ method.</para>
    /// </remarks>
    /// <param name="shapeCastLocal">The shape cast</param>
    /// <param name="shapeCastSettings">Cast shape settings</param>
    /// <param name="shape">The shape to cast</param>
    /// <param name="scale">Local space scale for the shape</param>
    /// <param name="shapeFilter">Optional filter object to determine if shapes can collide</param>
    /// <param name="centerOfMassTransform2">Center of mass transforms for the shape</param>
    /// <param name="subShapeIDCreator1">Class that is used to create sub shape ID's</param>
    /// <param name="subShapeIDCreator2">Class that is used to create sub shape ID's</param>
    /// <param name="result">Output argument for collision result</param>
    /// <returns>True if the shape collided and result was set, false if it didn't. False if the cast was aborted by the collector (in which case the context may have been corrupted (e.g. the BroadPhaseCastResult class has been set up for an early out). If the cast was aborted, result will be false!</returns>
    public static bool CastShapeVsShapeLocalSpaceClosest(in ShapeCast shapeCastLocal, ShapeCastSettings shapeCastSettings, Shape shape, float3 scale, ShapeFilter shapeFilter, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, out ShapeCastResult result)
    {
        // Nonzero from native means a hit was stored. A false return also covers a cast that the
        // collector aborted, so result is only meaningful when this returns true.
        return Jolt.PInvoke.CollisionDispatch_CastShapeVsShapeLocalSpaceClosest(in shapeCastLocal, shapeCastSettings, shape, scale, (ShapeFilter) shapeFilter, in centerOfMassTransform2, subShapeIDCreator1, subShapeIDCreator2, out result) != 0;
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionDispatch::sCastShapeVsShapeWorldSpace(ShapeCastArg, const ShapeCastSettings &amp;, const Shape *, Vec3Arg, const ShapeFilter &amp;, Mat44Arg, const SubShapeIDCreator &amp;, const SubShapeIDCreator &amp;, ShapeCastResult *, int, uint &amp;)</c> C++ method.</para>
    /// </remarks>
    /// <param name="shapeCastWorld">The shape cast</param>
    /// <param name="shapeCastSettings">Cast shape settings</param>
    /// <param name="shape">The shape to cast</param>
    /// <param name="scale">Local space scale for the shape</param>
    /// <param name="shapeFilter">Optional filter object to determine if shapes can collide</param>
    /// <param name="centerOfMassTransform2">Center of mass transforms for the shape</param>
    /// <param name="subShapeIDCreator1">Class that is used to create sub shape ID's</param>
    /// <param name="subShapeIDCreator2">Class that is used to create sub shape ID's</param>
    /// <param name="results">Output argument for collision results</param>
    /// <param name="totalHits">Total amount of hits that have been found</param>
    public static unsafe uint CastShapeVsShapeWorldSpace(in ShapeCast shapeCastWorld, ShapeCastSettings shapeCastSettings, Shape shape, float3 scale, ShapeFilter shapeFilter, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, Span<ShapeCastResult> results, out uint totalHits)
    {
        // The buffer is pinned only for the native call; the pointer must not be kept after the
        // fixed block ends.
        fixed (ShapeCastResult* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.CollisionDispatch_CastShapeVsShapeWorldSpace(in shapeCastWorld, shapeCastSettings, shape, scale, (ShapeFilter) shapeFilter, in centerOfMassTransform2, subShapeIDCreator1, subShapeIDCreator2, resultsPtr, (uint) results.Length);
            // Clamped to the buffer length; totalHits keeps the full count, so a larger span is
            // needed when totalHits exceeds the returned value.
            return totalHits >= (uint) results.Length ? (uint) results.Length : totalHits;
        }
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionDispatch::sCastShapeVsShapeWorldSpaceClosest(ShapeCastArg, const ShapeCastSettings &amp;, const Shape *, Vec3Arg, const ShapeFilter &amp;, Mat44Arg, const SubShapeIDCreator &amp;, const SubShapeIDCreator &amp;, ShapeCastResult &amp;)</c> C++ method.</para>
    /// </remarks>
    /// <param name="shapeCastWorld">The shape cast</param>
    /// <param name="shapeCastSettings">Cast shape settings</param>
    /// <param name="shape">The shape to cast</param>
    /// <param name="scale">Local space scale for the shape</param>
    /// <param name="shapeFilter">Optional filter object to determine if shapes can collide</param>
    /// <param name="centerOfMassTransform2">Center of mass transforms for the shape</param>
    /// <param name="subShapeIDCreator1">Class that is used to create sub shape ID's</param>
    /// <param name="subShapeIDCreator2">Class that is used to create sub shape ID's</param>
    /// <param name="result">Output argument for collision result</param>
    /// <returns>True if the shape collided and result was set, false if it didn't. False if the cast was aborted by the collector (in which case the context may have been corrupted (e.g. the BroadPhaseCastResult class has been set up for an early out). If the cast was aborted, result will be false!</returns>
    public static bool CastShapeVsShapeWorldSpaceClosest(in ShapeCast shapeCastWorld, ShapeCastSettings shapeCastSettings, Shape shape, float3 scale, ShapeFilter shapeFilter, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, out ShapeCastResult result)
    {
        // Same convention as the local-space variant: nonzero means result holds a hit, and false
        // includes an aborted cast.
        return Jolt.PInvoke.CollisionDispatch_CastShapeVsShapeWorldSpaceClosest(in shapeCastWorld, shapeCastSettings, shape, scale, (ShapeFilter) shapeFilter, in centerOfMassTransform2, subShapeIDCreator1, subShapeIDCreator2, out result) != 0;
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionDispatch::sInit()</c> C++ method.</para>
    /// </remarks>
    /// <summary>
    /// Register all collision functions in the dispatch system.
    /// </summary>
    public static void Init()
    {
        // Registers the collision and cast functions that the static dispatch methods in this type
        // look up. It should run before any of those methods is called.
        Jolt.PInvoke.CollisionDispatch_Init();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionDispatch::sReversedCollideShape(const Shape *, const Shape *, Vec3Arg, Vec3Arg, Mat44Arg, Mat44Arg, const SubShapeIDCreator &amp;, const SubShapeIDCreator &amp;, const CollideShapeSettings &amp;, CollideShapeResult *, int, uint &amp;, const ShapeFilter &amp;)</c> C++ method.</para>
    /// <para>Colliding shapes with other shapes, this version reverses the order of the shapes in the callback to CollideShapeCollector::AddHit</para>
    /// </remarks>
    /// <summary>
    /// Collide the shapes, ignores the ordering of the shapes. Will return contact information relative to shape2. Needed when in the internal structure the shape order is reversed.
    /// </summary>
    /// <param name="shape1">The shape to collide</param>
    /// <param name="shape2">The shape to collide</param>
    /// <param name="scale1">Local space scale for shape 1</param>
    /// <param name="scale2">Local space scale for shape 2</param>
    /// <param name="centerOfMassTransform1">Center of mass transforms for the shape</param>
    /// <param name="centerOfMassTransform2">Center of mass transforms for the shape</param>
    /// <param name="subShapeIDCreator1">Class that is used to create sub shape ID's</param>
    /// <param name="subShapeIDCreator2">Class that is used to create sub shape ID's</param>
    /// <param name="collideShapeSettings">Collide shape settings</param>
    /// <param name="results">Output argument for collision results</param>
    /// <param name="totalHits">Total amount of hits that have been found</param>
    /// <param name="shapeFilter">Optional filter object to determine if shapes can collide</param>
    public static unsafe uint ReversedCollideShape(Shape shape1, Shape shape2, float3 scale1, float3 scale2, in float4x4 centerOfMassTransform1, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, CollideShapeSettings collideShapeSettings, Span<CollideShapeResult> results, out uint totalHits, ShapeFilter shapeFilter)
    {
        // Pinned for the native write; an empty span gives a null pointer and zero capacity.
        fixed (CollideShapeResult* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.CollisionDispatch_ReversedCollideShape(shape1, shape2, scale1, scale2, in centerOfMassTransform1, in centerOfMassTransform2, subShapeIDCreator1, subShapeIDCreator2, collideShapeSettings, resultsPtr, (uint) results.Length, (ShapeFilter) shapeFilter);
            // Reversed variant, same rule: returned count = min(totalHits, results.Length).
            return totalHits >= (uint) results.Length ? (uint) results.Length : totalHits;
        }
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionDispatch::sReversedCollideShapeClosest(const Shape *, const Shape *, Vec3Arg, Vec3Arg, Mat44Arg, Mat44Arg, const SubShapeIDCreator &amp;, const SubShapeIDCreator &amp;, const CollideShapeSettings &amp;, CollideShapeResult &amp;, const ShapeFilter &amp;)</c> C++ method.</para>
    /// <para>Colliding shapes with other shapes, this version reverses the order of the shapes in the callback to CollideShapeCollector::AddHit</para>
    /// </remarks>
    /// <summary>
    /// Collide the shapes, ignores the ordering of the shapes. Will return contact information relative to shape2. Needed when in the internal structure the shape order is reversed.
    /// </summary>
    /// <param name="shape1">The shape to collide</param>
    /// <param name="shape2">The shape to collide</param>
    /// <param name="scale1">Local space scale for shape 1</param>
    /// <param name="scale2">Local space scale for shape 2</param>
    /// <param name="centerOfMassTransform1">Center of mass transforms for the shape</param>
    /// <param name="centerOfMassTransform2">Center of mass transforms for the shape</param>
    /// <param name="subShapeIDCreator1">Class that is used to create sub shape ID's</param>
    /// <param name="subShapeIDCreator2">Class that is used to create sub shape ID's</param>
    /// <param name="collideShapeSettings">Collide shape settings</param>
    /// <param name="result">Output argument for collision result</param>
    /// <param name="shapeFilter">Optional filter object to determine if shapes can collide</param>
    /// <returns>True if a collision result was found</returns>
    public static bool ReversedCollideShapeClosest(Shape shape1, Shape shape2, float3 scale1, float3 scale2, in float4x4 centerOfMassTransform1, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, CollideShapeSettings collideShapeSettings, out CollideShapeResult result, ShapeFilter shapeFilter)
    {
        // Nonzero native flag becomes true; result is only meaningful on true.
        return Jolt.PInvoke.CollisionDispatch_ReversedCollideShapeClosest(shape1, shape2, scale1, scale2, in centerOfMassTransform1, in centerOfMassTransform2, subShapeIDCreator1, subShapeIDCreator2, collideShapeSettings, out result, (ShapeFilter) shapeFilter) != 0;
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionDispatch::sReversedCastShape(ShapeCastArg, const ShapeCastSettings &amp;, const Shape *, Vec3Arg, const ShapeFilter &amp;, Mat44Arg, const SubShapeIDCreator &amp;, const SubShapeIDCreator &amp;, ShapeCastResult *, int, uint &amp;)</c> C++ method.</para>
    /// <para>Colliding shapes with other shapes, this version reverses the order of the shapes in the callback to CastShapeCollector::AddHit</para>
    /// </remarks>
    /// <summary>
    /// Cast the shape, ignores the ordering of the shapes. Will return contact information relative to shape2. Needed when in the internal structure the shape order is reversed.
    /// </summary>
    /// <param name="shapeCast">The shape cast</param>
    /// <param name="shapeCastSettings">Cast shape settings</param>
    /// <param name="shape">The shape to cast</param>
    /// <param name="scale">Local space scale for the shape</param>
    /// <param name="shapeFilter">Optional filter object to determine if shapes can collide</param>
    /// <param name="centerOfMassTransform2">Center of mass transforms for the shape</param>
    /// <param name="subShapeIDCreator1">Class that is used to create sub shape ID's</param>
    /// <param name="subShapeIDCreator2">Class that is used to create sub shape ID's</param>
    /// <param name="results">Output argument for collision results</param>
    /// <param name="totalHits">Total amount of hits that have been found</param>
    public static unsafe uint ReversedCastShape(in ShapeCast shapeCast, ShapeCastSettings shapeCastSettings, Shape shape, float3 scale, ShapeFilter shapeFilter, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, Span<ShapeCastResult> results, out uint totalHits)
    {
        // Pinned so the native reversed cast can write directly into the caller's span.
        fixed (ShapeCastResult* resultsPtr = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.CollisionDispatch_ReversedCastShape(in shapeCast, shapeCastSettings, shape, scale, (ShapeFilter) shapeFilter, in centerOfMassTransform2, subShapeIDCreator1, subShapeIDCreator2, resultsPtr, (uint) results.Length);
            // Returned count = min(totalHits, results.Length); for example, 3 hits into a span of
            // 8 returns 3.
            return totalHits >= (uint) results.Length ? (uint) results.Length : totalHits;
        }
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionDispatch::sReversedCastShapeClosest(ShapeCastArg, const ShapeCastSettings &amp;, const Shape *, Vec3Arg, const ShapeFilter &amp;, Mat44Arg, const SubShapeIDCreator &amp;, const SubShapeIDCreator &amp;, ShapeCastResult &amp;)</c> C++ method.</para>
    /// <para>Colliding shapes with other shapes, this version reverses the order of the shapes in the callback to CastShapeCollector::AddHit</para>
    /// </remarks>
    /// <summary>
    /// Cast the shape, ignores the ordering of the shapes. Will return contact information relative to shape2. Needed when in the internal structure the shape order is reversed.
    /// </summary>
    /// <param name="shapeCast">The shape cast</param>
    /// <param name="shapeCastSettings">Cast shape settings</param>
    /// <param name="shape">The shape to cast</param>
    /// <param name="scale">Local space scale for the shape</param>
    /// <param name="shapeFilter">Optional filter object to determine if shapes can collide</param>
    /// <param name="centerOfMassTransform2">Center of mass transforms for the shape</param>
    /// <param name="subShapeIDCreator1">Class that is used to create sub shape ID's</param>
    /// <param name="subShapeIDCreator2">Class that is used to create sub shape ID's</param>
    /// <param name="result">Output argument for collision results</param>
    /// <returns>False if the cast was aborted by the collector (in which case the context may have been corrupted (e.g. the BroadPhaseCastResult class has been set up for an early out). If the cast was aborted, the results array will be invalid!)</returns>
    public static bool ReversedCastShapeClosest(in ShapeCast shapeCast, ShapeCastSettings shapeCastSettings, Shape shape, float3 scale, ShapeFilter shapeFilter, in float4x4 centerOfMassTransform2, SubShapeIDCreator subShapeIDCreator1, SubShapeIDCreator subShapeIDCreator2, out ShapeCastResult result)
    {
        // Nonzero native flag becomes true; on false, including an aborted cast, result is not
        // meaningful.
        return Jolt.PInvoke.CollisionDispatch_ReversedCastShapeClosest(in shapeCast, shapeCastSettings, shape, scale, (ShapeFilter) shapeFilter, in centerOfMassTransform2, subShapeIDCreator1, subShapeIDCreator2, out result) != 0;
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>~CollisionDispatch()</c> C++ destructor.</para>
    /// </remarks>
    public void Dispose()
    {
        // Dispose frees the native object but cannot clear Pointer because this is a readonly
        // struct. Every copy of this value refers to the same native object, so exactly one copy
        // should be disposed and no copy used afterwards.
        Jolt.PInvoke.CollisionDispatch_Destroy(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        // A zero handle means no native object; a disposed value is not detected here.
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator CollisionDispatch(void* ptr)
    {
        // Wraps the pointer without validation or ownership transfer.
        return new CollisionDispatch { Pointer = new Handle((nint) ptr) };
    }

    /// <summary>
    /// <para>Represents the Jolt C++ <c>CollisionDispatch</c> type.</para>
    /// </summary>
    public record struct Handle(nint Value);
}

/// <remarks>
/// <para>Represents the Jolt <c>CollisionGroup</c> type.</para>
/// <para>Class that defines how objects collide, it defines:
/// <list type="bullet">
/// <item>A group filter that decides if two bodies can collide or not</item>
/// <item>A group ID + sub group ID, used to test if two bodies are in the same group (and thus can not collide)</item>
/// </list><br/>A group filter could be shared between many bodies, to avoid copying this information to every body and wasting memory, you can assign a group filter tag to every body that comes from the same filter instance.</para>
/// </remarks>
[InteropHandle,
 NativeMarshalling(typeof(InteropHandleMarshaller<CollisionGroup, CollisionGroup.Handle>))]
public readonly struct CollisionGroup : IDisposable, IInteropHandle<CollisionGroup.Handle, CollisionGroup>, INullable
{
    /// <remarks>
    /// <para>Represents the Jolt <c>new CollisionGroup()</c> C++ constructor.</para>
    /// </remarks>
    public static CollisionGroup Create()
    {
        // Creates a group with the native default values; the caller owns it and must dispose it.
        return Jolt.PInvoke.CollisionGroup_Create();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>new CollisionGroup(const GroupFilter *, GroupID, SubGroupID)</c> C++ constructor.</para>
    /// </remarks>
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="filter">Group filter, or null if the body doesn't collide with anything (e.g. sensor bodies).</param>
    /// <param name="groupID">Groups to define which bodies collide with each other.</param>
    /// <param name="subGroupID">Subgroup to define collision between compound shapes.</param>
    public static CollisionGroup Create(GroupFilter filter, uint groupID, uint subGroupID)
    {
        // The filter handle is passed through unchanged, so a zero-handle filter reaches native
        // code as null.
        return Jolt.PInvoke.CollisionGroup_Create_2(filter, (uint) groupID, (uint) subGroupID);
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionGroup::SetGroupFilter(const GroupFilter *)</c> C++ method.</para>
    /// </remarks>
    /// <summary>
    /// Assign a new collision filter
    /// </summary>
    /// <param name="filter">New group filter to use.</param>
    public void SetGroupFilter(GroupFilter filter)
    {
        // Replaces the filter on this native group; every copy of this struct sees the change
        // because they share the handle.
        Jolt.PInvoke.CollisionGroup_SetGroupFilter(this, filter);
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionGroup::GetGroupFilter()</c> C++ method.</para>
    /// </remarks>
    public GroupFilter GetGroupFilter()
    {
        return Jolt.PInvoke.CollisionGroup_GetGroupFilter(this);
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionGroup::SetGroupID(GroupID)</c> C++ method.</para>
    /// </remarks>
    /// <summary>
    /// Assign a new group ID
    /// </summary>
    /// <param name="id">New group ID.</param>
    public void SetGroupID(uint id)
    {
        // Changes the group ID on the shared native object, which affects later CanCollide results
        // for all copies.
        Jolt.PInvoke.CollisionGroup_SetGroupID(this, (uint) id);
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionGroup::GetGroupID()</c> C++ method.</para>
    /// </remarks>
    public uint GetGroupID()
    {
        return Jolt.PInvoke.CollisionGroup_GetGroupID(this);
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionGroup::SetSubGroupID(SubGroupID)</c> C++ method.</para>
    /// </remarks>
    /// <summary>
    /// Assign a new sub group ID
    /// </summary>
    /// <param name="id">New sub group ID.</param>
    public void SetSubGroupID(uint id)
    {
        // Changes the sub group ID on the shared native object, which affects later CanCollide
        // results for all copies.
        Jolt.PInvoke.CollisionGroup_SetSubGroupID(this, (uint) id);
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionGroup::GetSubGroupID()</c> C++ method.</para>
    /// </remarks>
    public uint GetSubGroupID()
    {
        return Jolt.PInvoke.CollisionGroup_GetSubGroupID(this);
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionGroup::CanCollide(const CollisionGroup &amp;)</c> C++ method.</para>
    /// </remarks>
    /// <summary>
    /// Check if two groups can collide
    /// </summary>
    /// <param name="other">The group to compare with</param>
    /// <returns>True if the objects with both groups can collide</returns>
    public bool CanCollide(CollisionGroup other)
    {
        // The native result is converted to bool directly, unlike the dispatch methods that
        // compare against zero.
        return (bool) Jolt.PInvoke.CollisionGroup_CanCollide(this, other);
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionGroup::SaveBinaryState(StreamOut &amp;)</c> C++ method.</para>
    /// </remarks>
    /// <summary>
    /// Saves the contents of the collision group in binary form to inStream.
    /// </summary>
    public void SaveBinaryState(StreamOut stream)
    {
        // Writes the group's state to the given stream; RestoreBinaryState reads it back.
        Jolt.PInvoke.CollisionGroup_SaveBinaryState(this, stream);
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionGroup::RestoreBinaryState(StreamIn &amp;)</c> C++ method.</para>
    /// <para>Warning: this restores the group filter as another instance! This is because the construction of the filter is delegated to the application. It also means that if your filter contains bulky information you need to make sure that the group filter table is writing out the data and make sure that you de-duplicate before calling RestoreBinaryState.</para>
    /// </remarks>
    /// <summary>
    /// Restore a collision group previously saved using SaveBinaryState.
    /// </summary>
    public void RestoreBinaryState(StreamIn stream)
    {
        // Overwrites this group's state in place from the stream. The stream must contain data
        // written by SaveBinaryState, and the group filter comes back as a separate instance.
        Jolt.PInvoke.CollisionGroup_RestoreBinaryState(this, stream);
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionGroup::sGetInvalidGroup()</c> C++ method.</para>
    /// </remarks>
    public static uint GetInvalidGroup()
    {
        // Sentinel group ID value; compare against it rather than assuming a particular number.
        return Jolt.PInvoke.CollisionGroup_GetInvalidGroup();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionGroup::sGetInvalidSubGroup()</c> C++ method.</para>
    /// </remarks>
    public static uint GetInvalidSubGroup()
    {
        // Sentinel sub group ID value; compare against it rather than assuming a particular
        // number.
        return Jolt.PInvoke.CollisionGroup_GetInvalidSubGroup();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>CollisionGroup::sGetInvalid()</c> C++ method.</para>
    /// </remarks>
    public static CollisionGroup GetInvalid()
    {
        // Returns a handle that comes from native code; whether the caller should dispose it is
        // not determined here.
        return Jolt.PInvoke.CollisionGroup_GetInvalid();
    }

    /// <remarks>
    /// <para>Represents the Jolt <c>~CollisionGroup()</c> C++ destructor.</para>
    /// </remarks>
    public void Dispose()
    {
        // Releases the native group. Copies of this struct share the same handle, so only one of
        // them should be disposed, and none should be used after that.
        Jolt.PInvoke.CollisionGroup_Destroy(this);
    }

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        // A zero handle means no native object; a disposed value is not detected here.
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator CollisionGroup(void* ptr)
    {
        // Wraps the pointer without validation or ownership transfer.
        return new CollisionGroup { Pointer = new Handle((nint) ptr) };
    }

    /// <summary>
    /// <para>Represents the Jolt C++ <c>CollisionGroup</c> type.</para>
    /// </summary>
    public record struct Handle(nint Value);
}
