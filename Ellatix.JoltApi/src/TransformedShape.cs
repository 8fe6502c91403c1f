using System;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

public readonly partial struct TransformedShape
{
    /// <summary>
    /// Creates a default transformed shape with no shape or body set; Dispose must still be called
    /// to free it.
    /// </summary>
    public static TransformedShape Create() => Jolt.PInvoke.TransformedShape_Create();

    /// <summary>
    /// Construct a transformed shape.
    /// </summary>
    /// <param name="positionCOM">Position of center of mass of shape relative to body transform</param>
    /// <param name="rotation">Rotation of shape relative to body</param>
    /// <param name="shape">Shape to transform</param>
    /// <param name="bodyID">Body ID associated with this transform, used to support CastRay</param>
    /// <param name="subShapeIDCreator">Sub shape ID creator, used to support CastRay</param>
    public static TransformedShape Create(
        float3 positionCOM,
        floatQuat rotation,
        Shape shape,
        uint bodyID,
        SubShapeIDCreator subShapeIDCreator)
        => Jolt.PInvoke.TransformedShape_Create_2(
            positionCOM: positionCOM,
            rotation: rotation,
            shape: shape,
            bodyID: bodyID,
            subShapeIDCreator: subShapeIDCreator);

    /// <summary>
    /// See: Shape::CastRay
    /// </summary>
    public bool CastRay(in RRayCast ray, ref RayCastResult hit)
        => (bool)Jolt.PInvoke.TransformedShape_CastRay(this, in ray, ref hit);

    /// <summary>
    /// See: Shape::CastRay
    /// </summary>
    public unsafe uint CastRay(in RRayCast ray, RayCastSettings rayCastSettings, Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        // Pinning keeps the results buffer from moving while native code writes into it. An empty
        // span pins a null reference, so native code receives a null pointer with capacity 0 and
        // can only report a count.
        fixed (RayCastResult* pinnedResults = &results.GetPinnableReference())
        {
            // The span length is passed as the capacity, so native code must never write past
            // results.Length entries; totalHits may still exceed it.
            totalHits = Jolt.PInvoke.TransformedShape_CastRay_2(this, in ray, rayCastSettings, pinnedResults, (uint)results.Length, shapeFilter);

            // Clamp to the span length because totalHits counts all hits, not just those stored.
            // For example, a span of 8 with 12 hits returns 8 and leaves totalHits at 12; with 3
            // hits both are 3.
            return totalHits >= results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Version that returns the closest hit. Returns false if there is no hit.
    /// </summary>
    public bool CastRayClosest(in RRayCast ray, RayCastSettings rayCastSettings, out RayCastResult result, ShapeFilter shapeFilter = default)
        => Jolt.PInvoke.TransformedShape_CastRayClosest(this, in ray, rayCastSettings, out result, shapeFilter) != 0;


    /// <summary>
    /// See: Shape::CollidePoint
    /// </summary>
    public unsafe uint CollidePoint(float3 point, Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        // The pin lasts only for the native call; results must not be read through the pointer
        // after this block.
        fixed (CollidePointResult* pinnedResults = &results.GetPinnableReference())
        {
            totalHits = Jolt.PInvoke.TransformedShape_CollidePoint(this, point, pinnedResults, (uint)results.Length, shapeFilter);
            // Same clamp as CastRay: the return value is the number of entries actually filled,
            // never more than results.Length, while totalHits may be larger.
            return totalHits >= results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// See: Shape::CollideShape
    /// </summary>
    public unsafe uint CollideShape(Shape shape, float3 shapeScale, scoped in float4x4 centerOfMassTransform, CollideShapeSettings collideShapeSettings, float3 baseOffset, Span<CollideShapeResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        // The buffer is pinned for the native call only; an empty span still yields a total count
        // through totalHits.
        fixed (CollideShapeResult* pinnedResults = &results.GetPinnableReference())
        {
            // centerOfMassTransform is passed by reference and only read for this call.
            totalHits = Jolt.PInvoke.TransformedShape_CollideShape(this, shape, shapeScale, in centerOfMassTransform, collideShapeSettings, baseOffset, pinnedResults, (uint)results.Length, shapeFilter);
            // Only the first results.Length entries are valid. A return value equal to the span
            // length with a larger totalHits means some hits were dropped.
            return totalHits >= results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Version that returns the closest hit. Returns false if there is no hit.
    /// </summary>
    public bool CollideShapeClosest(Shape shape, float3 shapeScale, scoped in float4x4 centerOfMassTransform, CollideShapeSettings collideShapeSettings, float3 baseOffset, out CollideShapeResult result, ShapeFilter shapeFilter = default)
        => Jolt.PInvoke.TransformedShape_CollideShapeClosest(this, shape, shapeScale, in centerOfMassTransform, collideShapeSettings, baseOffset, out result, shapeFilter) != 0;


    /// <summary>
    /// See: Shape::CastShape
    /// </summary>
    public unsafe uint CastShape(in RShapeCast shapeCast, ShapeCastSettings shapeCastSettings, float3 baseOffset, Span<ShapeCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        // Same pinning rule as the other multi-hit queries; the span length is the only capacity
        // native code is told about.
        fixed (ShapeCastResult* pinnedResults = &results.GetPinnableReference())
        {
            // The cast itself runs in native code; this wrapper only supplies the buffer and its
            // length.
            totalHits = Jolt.PInvoke.TransformedShape_CastShape(this, in shapeCast, shapeCastSettings, baseOffset, pinnedResults, (uint)results.Length, shapeFilter);
            return totalHits >= results.Length ? (uint)results.Length : totalHits;
        }
    }

    /// <summary>
    /// Version that returns the closest hit. Returns false if there is no hit.
    /// </summary>
    public bool CastShapeClosest(in RShapeCast shapeCast, ShapeCastSettings shapeCastSettings, float3 baseOffset, out ShapeCastResult result, ShapeFilter shapeFilter = default)
        => Jolt.PInvoke.TransformedShape_CastShapeClosest(this, in shapeCast, shapeCastSettings, baseOffset, out result, shapeFilter) != 0;


    /// <summary>
    /// Returns a list of all sub shapes within a box, recursing down to sub shapes of children.
    /// </summary>
    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, ShapeFilter shapeFilter = default)
        => new NativeHandleArray<TransformedShape>(Jolt.PInvoke.TransformedShape_CollectTransformedShapes(
            this,
            box: box,
            shapeFilter: shapeFilter));

    /// <summary>
    /// To start iterating over the triangles within a box, call this first.
    /// </summary>
    public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 baseOffset)
        => Jolt.PInvoke.TransformedShape_GetTrianglesStart(
            this,
            context: ref context,
            box: box,
            baseOffset: baseOffset);

    /// <summary>
    /// Call until it returns 0.
    /// triangleVertices must be to 3x maxTrianglesRequested long.
    /// materials are optional and can be null. If supplied, an array of size maxTrianglesRequested needs to be passed in.
    /// </summary>
    public unsafe int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default)
        => Jolt.PInvoke.TransformedShape_GetTrianglesNext(
            this,
            context: ref context,
            maxTrianglesRequested: maxTrianglesRequested,
            triangleVertices: (float3*)triangleVertices,
            materials: (PhysicsMaterial*)materials);

    /// <summary>
    /// Get the scale of the shape.
    /// </summary>
    public float3 GetShapeScale()
        => Jolt.PInvoke.TransformedShape_GetShapeScale(
            this);

    /// <summary>
    /// Set the scale of the shape.
    /// </summary>
    public void SetShapeScale(float3 scale)
        => Jolt.PInvoke.TransformedShape_SetShapeScale(
            this,
            scale: scale);

    /// <summary>
    /// Access to the center of mass transform (built out of shape position and rotation).
    /// </summary>
    public float4x4 GetCenterOfMassTransform()
        => Jolt.PInvoke.TransformedShape_GetCenterOfMassTransform(
            this);

    /// <summary>
    /// Access to the inverse of the center of mass transform (built out of shape inverse position and rotation).
    /// </summary>
    public float4x4 GetInverseCenterOfMassTransform()
        => Jolt.PInvoke.TransformedShape_GetInverseCenterOfMassTransform(
            this);

    /// <summary>
    /// Shortcut to set the world transform from a position and rotation (combines inPosition and inRotation with mShapePositionCOM and mShapeRotation).
    /// </summary>
    public void SetWorldTransform(float3 position, floatQuat rotation, float3 scale)
        => Jolt.PInvoke.TransformedShape_SetWorldTransform(
            this,
            position: position,
            rotation: rotation,
            scale: scale);

    /// <summary>
    /// Shortcut to set the world transform from a matrix (combines inTransform with mShapePositionCOM and mShapeRotation).
    /// </summary>
    public void SetWorldTransform(in float4x4 transform)
        => Jolt.PInvoke.TransformedShape_SetWorldTransform_2(
            this,
            transform: transform);

    /// <summary>
    /// Get the world transform combining mShapePositionCOM, mShapeRotation and any transform supplied by SetWorldTransform.
    /// </summary>
    public float4x4 GetWorldTransform()
        => Jolt.PInvoke.TransformedShape_GetWorldTransform(
            this);

    /// <summary>
    /// Get the world space bounding box of this shape.
    /// </summary>
    public AABox GetWorldSpaceBounds()
        => Jolt.PInvoke.TransformedShape_GetWorldSpaceBounds(
            this);


    /// <summary>
    /// Make sub shape id relative to this shape, used to support CastRay
    /// </summary>
    public uint MakeSubShapeIDRelativeToShape(uint subShapeID)
        => Jolt.PInvoke.TransformedShape_MakeSubShapeIDRelativeToShape(
            this,
            subShapeID: subShapeID);

    /// <summary>
    /// Get the world space surface normal of a sub shape at a position.
    /// </summary>
    public float3 GetWorldSpaceSurfaceNormal(uint subShapeID, float3 position)
        => Jolt.PInvoke.TransformedShape_GetWorldSpaceSurfaceNormal(
            this,
            subShapeID: subShapeID,
            position: position);

    /// <summary>
    /// The support function needs to return all faces that are within a 1 degree angle from the supporting face.
    /// </summary>
    public void GetSupportingFace(uint subShapeID, float3 direction, float3 baseOffset, out StaticArrayVec3_32 vertices)
        => Jolt.PInvoke.TransformedShape_GetSupportingFace(
            this,
            subShapeID: subShapeID,
            direction: direction,
            baseOffset: baseOffset,
            vertices: out vertices);

    /// <summary>
    /// Get the material of a sub shape.
    /// </summary>
    public PhysicsMaterial GetMaterial(uint subShapeID)
        => Jolt.PInvoke.TransformedShape_GetMaterial(
            this,
            subShapeID: subShapeID);

    /// <summary>
    /// Get the user data of a sub shape.
    /// </summary>
    public ulong GetSubShapeUserData(uint subShapeID)
        => Jolt.PInvoke.TransformedShape_GetSubShapeUserData(
            this,
            subShapeID: subShapeID);

    /// <summary>
    /// Get the sub shape transform with all parent transforms combined.
    /// </summary>
    public TransformedShape GetSubShapeTransformedShape(uint subShapeID, out uint remainder)
        => Jolt.PInvoke.TransformedShape_GetSubShapeTransformedShape(
            this,
            subShapeID: subShapeID,
            remainder: out remainder);

    /// <summary>
    /// Get the body ID of a transformed shape.
    /// </summary>
    public static uint sGetBodyID(TransformedShape ts)
        => Jolt.PInvoke.TransformedShape_sGetBodyID(
            ts: ts);

    /// <summary>
    /// Position of center of mass of shape relative to body transform.
    /// </summary>
    public float3 GetShapePositionCOM()
        => Jolt.PInvoke.TransformedShape_GetShapePositionCOM(
            this);

    /// <summary>
    /// Position of center of mass of shape relative to body transform.
    /// </summary>
    public void SetShapePositionCOM(float3 value)
        => Jolt.PInvoke.TransformedShape_SetShapePositionCOM(
            this,
            value: value);

    /// <summary>
    /// Rotation of shape relative to body.
    /// </summary>
    public floatQuat GetShapeRotation()
        => Jolt.PInvoke.TransformedShape_GetShapeRotation(
            this);

    /// <summary>
    /// Rotation of shape relative to body.
    /// </summary>
    public void SetShapeRotation(floatQuat value)
        => Jolt.PInvoke.TransformedShape_SetShapeRotation(
            this,
            value: value);

    /// <summary>
    /// Shape.
    /// </summary>
    public Shape GetShape()
        => Jolt.PInvoke.TransformedShape_GetShape(
            this);

    /// <summary>
    /// Shape.
    /// </summary>
    public void SetShape(Shape value)
        => Jolt.PInvoke.TransformedShape_SetShape(
            this,
            value: value);

    /// <summary>
    /// Body ID.
    /// </summary>
    public uint GetBodyID()
        => Jolt.PInvoke.TransformedShape_GetBodyID(
            this);

    /// <summary>
    /// Body ID.
    /// </summary>
    public void SetBodyID(uint value)
        => Jolt.PInvoke.TransformedShape_SetBodyID(
            this,
            value: value);

    /// <summary>
    /// Sub shape ID creator.
    /// </summary>
    public SubShapeIDCreator GetSubShapeIDCreator()
        => Jolt.PInvoke.TransformedShape_GetSubShapeIDCreator(
            this);

    /// <summary>
    /// Sub shape ID creator.
    /// </summary>
    public void SetSubShapeIDCreator(SubShapeIDCreator value)
        => Jolt.PInvoke.TransformedShape_SetSubShapeIDCreator(
            this,
            value: value);
}

/// <summary>
/// Transformed shape.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TransformedShape, TransformedShape.Handle>))]
public readonly partial struct TransformedShape : IDisposable, IInteropHandle<TransformedShape.Handle, TransformedShape>, INullable
{
    /// <summary>
    /// Destroy the native transformed shape.
    /// </summary>
    public void Dispose() => Jolt.PInvoke.TransformedShape_Destroy(this);

    /// <summary>
    /// Native handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Whether the native handle is null.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wrap a native pointer.
    /// </summary>
    public static unsafe implicit operator TransformedShape(void* ptr)
        => new TransformedShape { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// Native handle value.
    /// </summary>
    public record struct Handle(nint Value);
}
