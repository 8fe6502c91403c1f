using System;
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using float3 = Ellatix.Numerics.float3;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<EmptyShape, EmptyShape.Handle>))]
public readonly unsafe partial struct EmptyShape : IDisposable, IInteropHandle<EmptyShape.Handle, EmptyShape>, INullable
{
    public static EmptyShape Create()
    {
        return Jolt.PInvoke.EmptyShape_Create();
    }

    public static EmptyShape Create(float3 centerOfMass)
    {
        return Jolt.PInvoke.EmptyShape_Create_2(centerOfMass);
    }

    /// <summary>
    /// Unlike the other overloads, this one checks for a null handle and turns it into the last
    /// native error, so invalid settings throw instead of returning an empty handle.
    /// </summary>
    public static EmptyShape Create(EmptyShapeSettings settings)
    {
        EmptyShape __result0 = Jolt.PInvoke.EmptyShape_Create_3(settings);
        if (__result0.IsNull())
        {
            throw JoltException.FromLastError();
        }
        return __result0;
    }

    public float3 GetCenterOfMass()
    {
        return ((Shape)this).GetCenterOfMass();
    }

    public AABox GetLocalBounds()
    {
        return ((Shape)this).GetLocalBounds();
    }

    public uint GetSubShapeIDBitsRecursive()
    {
        return ((Shape)this).GetSubShapeIDBitsRecursive();
    }

    public float GetInnerRadius()
    {
        return ((Shape)this).GetInnerRadius();
    }

    public MassProperties GetMassProperties()
    {
        return ((Shape)this).GetMassProperties();
    }

    public PhysicsMaterial GetMaterial(uint subShapeID)
    {
        return ((Shape)this).GetMaterial(subShapeID);
    }

    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition)
    {
        return ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);
    }

    public void GetSubmergedVolume(in float4x4 centerOfMassTransform, float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy, float3 baseOffset)
    {
        ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);
    }

    public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
    {
        ((Shape)this).Draw(renderer, centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
    }

    /// <summary>
    /// Check if a ray hits this shape.
    /// </summary>
    /// <param name="ray">Ray to test (start and delta vector)</param>
    /// <param name="subShapeIDCreator">Should in general be an empty sub shape ID, but this function can be used after starting the ray cast at a higher level to get subsequent hits (see CompoundShape::CastRay implementation).</param>
    /// <param name="hit">Input / output. The ray must be clipped to the fraction in this structure. If an impact is found this will be updated to contain the new fraction.</param>
    /// <returns>Returns true if *anything* was hit (but may not be the closest point)</returns>
    public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
    {
        return ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);
    }

    /// <summary>
    /// Cast a ray against all sub shapes in this shape. This function will call ioCollector->AddHit for each hit found.
    /// </summary>
    /// <param name="ray">Ray to test (start and delta vector)</param>
    /// <param name="rayCastSettings">Information on which ray cast type to use.</param>
    /// <param name="subShapeIDCreator">Should in general be an empty sub shape ID, but this function can be used after starting the ray cast at a higher level to get subsequent hits (see CompoundShape::CastRay implementation).</param>
    /// <param name="results">Will be populated with the intersection results.</param>
    /// <param name="totalHits">The total amount of hits that were found (can be less than the amount of values written to results, in which case results contains the closest hits).</param>
    /// <param name="shapeFilter">Filter that allows sub shapes to be ignored</param>
    public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);
    }

    /// <summary>
    /// Like the span ray cast, the return value counts written results while totalHits counts every
    /// hit found, so compare the two to detect truncation.
    /// </summary>
    public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator, Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex)
    {
        ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);
    }

    public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale)
    {
        ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
    }

    /// <summary>
    /// Call GetTrianglesStart with the same context first; each call returns how many triangles
    /// were written, up to maxTrianglesRequested, and zero ends the iteration.
    /// </summary>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default)
    {
        return ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);
    }

    public Shape.Stats GetStats()
    {
        return ((Shape)this).GetStats();
    }

    public float GetVolume()
    {
        return ((Shape)this).GetVolume();
    }

    public bool IsValidScale(float3 scale)
    {
        return ((Shape)this).IsValidScale(scale);
    }

    /// <summary>
    /// Registers the empty shape type with the native engine; serialization and shape creation by
    /// type rely on it being registered first.
    /// </summary>
    public static void Register()
    {
        Jolt.PInvoke.EmptyShape_Register();
    }

    /// <summary>
    /// Each AddRef must be matched by a Release or Dispose, or the native shape is never freed.
    /// </summary>
    public void AddRef()
    {
        ((Shape)this).AddRef();
    }

    public void Release()
    {
        ((Shape)this).Release();
    }

    public uint GetRefCount()
    {
        return ((Shape)this).GetRefCount();
    }

    /// <summary>
    /// Reinterprets the handle bits as a Shape, which is valid only because both are handle structs
    /// of the same layout; every forwarding method below depends on this cast.
    /// </summary>
    public static implicit operator Shape(EmptyShape value)
    {
        return Unsafe.BitCast<EmptyShape, Shape>(value);
    }

    /// <summary>
    /// Dispose drops one reference instead of destroying the shape, so a shape shared through
    /// AddRef stays alive until its count reaches zero.
    /// </summary>
    public void Dispose()
    {
        // A default or already null handle is skipped, so disposing an uninitialized value is a
        // no-op rather than a native call on null.
        if (IsNull())
        {
            return;
        }
        Release();
    }

    public ShapeType GetShapeType()
    {
        return ((Shape)this).GetShapeType();
    }

    public ShapeSubType GetSubType()
    {
        return ((Shape)this).GetSubType();
    }

    public ulong GetUserData()
    {
        return ((Shape)this).GetUserData();
    }

    public void SetUserData(ulong userData)
    {
        ((Shape)this).SetUserData(userData);
    }

    public bool MustBeStatic()
    {
        return ((Shape)this).MustBeStatic();
    }

    public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale)
    {
        return ((Shape)this).GetWorldSpaceBounds(centerOfMassTransform, scale);
    }

    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
    {
        return ((Shape)this).GetWorldSpaceBounds(centerOfMassTransform, scale);
    }

    /// <summary>
    /// The remainder holds the sub shape ID bits not consumed by this level, for passing on to the
    /// returned leaf shape.
    /// </summary>
    public Shape GetLeafShape(uint subShapeID, out uint remainder)
    {
        return ((Shape)this).GetLeafShape(subShapeID, out remainder);
    }

    public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
    {
        ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
    }

    public ulong GetSubShapeUserData(uint subShapeID)
    {
        return ((Shape)this).GetSubShapeUserData(subShapeID);
    }

    /// <summary>
    /// As with GetLeafShape, remainder returns the unconsumed part of the sub shape ID.
    /// </summary>
    public TransformedShape GetSubShapeTransformedShape(uint subShapeID, float3 positionCOM, floatQuat rotation, float3 scale, out uint remainder)
    {
        return ((Shape)this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);
    }

    public void DrawGetSupportFunction(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool drawSupportDirection)
    {
        ((Shape)this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);
    }

    public void DrawGetSupportingFace(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale)
    {
        ((Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);
    }

    /// <summary>
    /// Returns a native array that the caller owns and must dispose.
    /// </summary>
    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, float3 positionCOM, floatQuat rotation, float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter)
    {
        return ((Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);
    }

    public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform)
    {
        return ((Shape)this).TransformShape(in centerOfMassTransform);
    }

    /// <summary>
    /// The scaled shape comes back as a plain Shape, which may be a different shape type from
    /// EmptyShape.
    /// </summary>
    public Shape ScaleShape(float3 scale)
    {
        return ((Shape)this).ScaleShape(scale);
    }

    public void SaveBinaryState(StreamOut stream)
    {
        ((Shape)this).SaveBinaryState(stream);
    }

    /// <summary>
    /// The returned native array is owned by the caller; RestoreMaterialState expects materials in
    /// the same order.
    /// </summary>
    public NativeArray<PhysicsMaterial> SaveMaterialState()
    {
        return ((Shape)this).SaveMaterialState();
    }

    public void RestoreMaterialState(ReadOnlySpan<PhysicsMaterial> materials)
    {
        ((Shape)this).RestoreMaterialState(materials);
    }

    /// <summary>
    /// The returned array is owned by the caller and pairs with RestoreSubShapeState, which expects
    /// the same order.
    /// </summary>
    public NativeArray<Shape> SaveSubShapeState()
    {
        return ((Shape)this).SaveSubShapeState();
    }

    public void RestoreSubShapeState(ReadOnlySpan<Shape> subShapes)
    {
        ((Shape)this).RestoreSubShapeState(subShapes);
    }

    public void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap)
    {
        ((Shape)this).SaveWithChildren(stream, shapeMap, materialMap);
    }

    public float3 MakeScaleValid(float3 scale)
    {
        return ((Shape)this).MakeScaleValid(scale);
    }

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator EmptyShape(void* ptr) => new EmptyShape { Pointer = new Handle((nint)ptr) };
}
