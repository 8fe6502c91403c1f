/*
 * Wraps a native convex shape in a struct holding one pointer-sized Handle. Only material and
 * density access and the static Register call native entry points declared for this type. All
 * other queries, ray and point casts, triangle iteration, drawing, serialization and reference
 * counting first convert the handle to Shape by bit-reinterpretation and forward the call there.
 * This keeps every generic shape operation in Shape while this wrapper adds the convex-only
 * members. Dispose drops one native reference for a non-null handle.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ConvexShape, ConvexShape.Handle>))]
public readonly struct ConvexShape : IDisposable, IInteropHandle<ConvexShape.Handle, ConvexShape>, INullable
{
    /// <summary>
    /// Explicit values 0, 1 and 2 fix each member's number regardless of declaration order.
    /// </summary>
    public enum SupportMode
    {
        ExcludeConvexRadius = 0,
        IncludeConvexRadius = 1,
        Default = 2,
    }

    public uint GetSubShapeIDBitsRecursive() => ((Shape)this).GetSubShapeIDBitsRecursive();

    /// <summary>
    /// Uses the generic Shape path with a sub-shape ID, whereas the parameterless overload below
    /// calls the convex-specific native getter directly.
    /// </summary>
    public PhysicsMaterial GetMaterial(uint subShapeID) => ((Shape)this).GetMaterial(subShapeID);
    public PhysicsMaterial GetMaterial() => PInvoke.ConvexShape_GetMaterial(this);

    /// <summary>
    /// Single-hit form: the caller's hit is passed by ref and updated in place, and the bool
    /// reports the outcome.
    /// </summary>
    public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit) => ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);

    /// <summary>
    /// Collector form: results go into a caller-supplied span, the returned count and the separate
    /// totalHits come back from Shape, and shapeFilter defaults to an empty filter.
    /// </summary>
    public uint CastRay(
        in RayCast ray,
        RayCastSettings rayCastSettings,
        SubShapeIDCreator subShapeIDCreator,
        Span<RayCastResult> results,
        out uint totalHits,
        ShapeFilter shapeFilter = default) => ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);

    public bool CastRayClosest(
        in RayCast ray,
        RayCastSettings rayCastSettings,
        SubShapeIDCreator subShapeIDCreator,
        out RayCastResult result,
        ShapeFilter shapeFilter = default) => ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);

    public uint CollidePoint(
        float3 point,
        SubShapeIDCreator subShapeIDCreator,
        Span<CollidePointResult> results,
        out uint totalHits,
        ShapeFilter shapeFilter = default) => ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);

    /// <summary>
    /// Start and Next both take the same context by ref, so whatever Start writes there is what
    /// later Next calls continue from.
    /// </summary>
    public void GetTrianglesStart(
        ref Shape.GetTrianglesContext context,
        in AABox box,
        float3 positionCOM,
        floatQuat rotation,
        float3 scale) => ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);

    /// <summary>
    /// Vertices and optional materials are written through raw pointers, so their buffers must stay
    /// valid for the call. Materials defaults to an empty pointer.
    /// </summary>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default)
        => ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);

    public void GetSubmergedVolume(
        in float4x4 centerOfMassTransform,
        float3 scale,
        in Plane surface,
        out float totalVolume,
        out float submergedVolume,
        out float3 centerOfBuoyancy,
        float3 baseOffset)
    {
        ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);
    }

    /// <summary>
    /// Unlike most members, these three setters and getters call convex-specific native functions
    /// instead of going through Shape.
    /// </summary>
    public void SetMaterial(PhysicsMaterial material) => PInvoke.ConvexShape_SetMaterial(this, material);

    public void SetDensity(float density) => PInvoke.ConvexShape_SetDensity(this, density);

    public float GetDensity() => PInvoke.ConvexShape_GetDensity(this);

    public void DrawGetSupportFunction(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool drawSupportDirection)
        => ((Shape)this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);

    public void DrawGetSupportingFace(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale)
        => ((Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);

    public void SaveBinaryState(StreamOut stream) => ((Shape)this).SaveBinaryState(stream);

    public NativeArray<PhysicsMaterial> SaveMaterialState() => ((Shape)this).SaveMaterialState();

    public void RestoreMaterialState(ReadOnlySpan<PhysicsMaterial> materials) => ((Shape)this).RestoreMaterialState(materials);

    /// <summary>
    /// Static, needing no instance, and forwarded straight to native code.
    /// </summary>
    public static void Register() => PInvoke.ConvexShape_Register();

    public void AddRef() => ((Shape)this).AddRef();
    public void Release() => ((Shape)this).Release();
    public uint GetRefCount() => ((Shape)this).GetRefCount();
    /// <summary>
    /// Reinterprets the one Handle field as a Shape without touching the reference count. Every
    /// Shape-forwarding member above depends on this conversion.
    /// </summary>
    public static implicit operator Shape(ConvexShape value) => System.Runtime.CompilerServices.Unsafe.BitCast<ConvexShape, Shape>(value);

    /// <summary>
    /// Null handles are skipped. Otherwise one reference is released, and the pointer is not
    /// cleared, so a repeat call releases again.
    /// </summary>
    public void Dispose()
    {
        if (IsNull()) return;
        Release();
    }

    public ShapeType GetShapeType() => ((Shape)this).GetShapeType();

    public ShapeSubType GetSubType() => ((Shape)this).GetSubType();

    public ulong GetUserData() => ((Shape)this).GetUserData();

    public void SetUserData(ulong userData) => ((Shape)this).SetUserData(userData);

    public bool MustBeStatic() => ((Shape)this).MustBeStatic();

    public float3 GetCenterOfMass() => ((Shape)this).GetCenterOfMass();

    public AABox GetLocalBounds() => ((Shape)this).GetLocalBounds();

    /// <summary>
    /// Two overloads accept a float or a double transform matrix. Both are forwarded unchanged to
    /// the matching Shape overload.
    /// </summary>
    public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale) => ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale) => ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);

    public float GetInnerRadius() => ((Shape)this).GetInnerRadius();

    public MassProperties GetMassProperties() => ((Shape)this).GetMassProperties();

    /// <summary>
    /// Hands back the leaf shape, with the unused part of the sub-shape ID returned through
    /// remainder.
    /// </summary>
    public Shape GetLeafShape(uint subShapeID, out uint remainder) => ((Shape)this).GetLeafShape(subShapeID, out remainder);

    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition) => ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);

    public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
        => ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);

    public ulong GetSubShapeUserData(uint subShapeID) => ((Shape)this).GetSubShapeUserData(subShapeID);

    public TransformedShape GetSubShapeTransformedShape(uint subShapeID, float3 positionCOM, floatQuat rotation, float3 scale, out uint remainder)
        => ((Shape)this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);

    public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
        => ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);

    public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex)
        => ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);

    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, float3 positionCOM, floatQuat rotation, float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter)
        => ((Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);

    public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform) => ((Shape)this).TransformShape(in centerOfMassTransform);

    public Shape ScaleShape(float3 scale) => ((Shape)this).ScaleShape(scale);

    public NativeArray<Shape> SaveSubShapeState() => ((Shape)this).SaveSubShapeState();

    public void RestoreSubShapeState(ReadOnlySpan<Shape> subShapes) => ((Shape)this).RestoreSubShapeState(subShapes);

    public void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap) => ((Shape)this).SaveWithChildren(stream, shapeMap, materialMap);

    public Shape.Stats GetStats() => ((Shape)this).GetStats();

    public float GetVolume() => ((Shape)this).GetVolume();

    public bool IsValidScale(float3 scale) => ((Shape)this).IsValidScale(scale);

    public float3 MakeScaleValid(float3 scale) => ((Shape)this).MakeScaleValid(scale);

    /// <summary>
    /// Required init-only; default(ConvexShape) holds 0 and therefore counts as null.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw pointer without adding a reference, and a null pointer produces a null handle.
    /// </summary>
    public static unsafe implicit operator ConvexShape(void* ptr) => new()
    {
        Pointer = new((nint)ptr)
    };

    /// <summary>
    /// A record struct, so two handles compare equal when their pointer values match.
    /// </summary>
    public record struct Handle(nint Value);
}
