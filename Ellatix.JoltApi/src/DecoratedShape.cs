/*
 * Exposes a native shape that reports an inner Shape, as a value-type handle. GetInnerShape is the
 * only method with its own native function. All other methods reinterpret the value as a Shape
 * through the implicit conversion and forward to it, so queries, casts, drawing, triangle
 * iteration and state saving all run on the same native object. Lifetime is reference counted:
 * AddRef and Release forward to Shape, and Dispose releases one reference unless the handle is
 * zero.
 */
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<DecoratedShape, DecoratedShape.Handle>))]
public readonly partial struct DecoratedShape : IDisposable, IInteropHandle<DecoratedShape.Handle, DecoratedShape>, INullable
{
    /// <summary>
    /// Unlike the forwarding members, this calls a native function specific to this type and
    /// returns whatever Shape handle that function yields.
    /// </summary>
    public Shape GetInnerShape()
    {
        return PInvoke.DecoratedShape_GetInnerShape(this);
    }
    
    public bool MustBeStatic()
    {
        return ((Shape)this).MustBeStatic();
    }
    
    public float3 GetCenterOfMass()
    {
        return ((Shape)this).GetCenterOfMass();
    }
    
    public uint GetSubShapeIDBitsRecursive()
    {
        return ((Shape)this).GetSubShapeIDBitsRecursive();
    }
    
    /// <summary>
    /// The Shape call assigns remainder through the out parameter, so it is set on return even
    /// though this wrapper never touches it.
    /// </summary>
    public Shape GetLeafShape(uint subShapeID, out uint remainder)
    {
        return ((Shape)this).GetLeafShape(subShapeID, out remainder);
    }
    
    public PhysicsMaterial GetMaterial(uint subShapeID)
    {
        return ((Shape)this).GetMaterial(subShapeID);
    }
    
    /// <summary>
    /// The Shape call fills vertices as an out StaticArrayVec3_32, while centerOfMassTransform
    /// travels by in reference through both layers.
    /// </summary>
    public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
    {
        ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
    }
    
    public ulong GetSubShapeUserData(uint subShapeID)
    {
        return ((Shape)this).GetSubShapeUserData(subShapeID);
    }
    
    /// <summary>
    /// The result is a NativeArray&lt;Shape&gt;, the element type that RestoreSubShapeState accepts
    /// back as a ReadOnlySpan&lt;Shape&gt;.
    /// </summary>
    public NativeArray<Shape> SaveSubShapeState()
    {
        return ((Shape)this).SaveSubShapeState();
    }
    
    public void RestoreSubShapeState(ReadOnlySpan<Shape> subShapes)
    {
        ((Shape)this).RestoreSubShapeState(subShapes);
    }
    
    public bool IsValidScale(float3 scale)
    {
        return ((Shape)this).IsValidScale(scale);
    }
    
    public float3 MakeScaleValid(float3 scale)
    {
        return ((Shape)this).MakeScaleValid(scale);
    }
    
    /// <summary>
    /// Reference counting goes through Shape, so the count is shared with every Shape view of the
    /// same native object, and GetRefCount reads that same count.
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
    /// Unsafe.BitCast reinterprets the value bit for bit and requires both structs to have the same
    /// size; every forwarding method depends on it to reach the native Shape functions.
    /// </summary>
    public static implicit operator Shape(DecoratedShape value) =>
        Unsafe.BitCast<DecoratedShape, Shape>(value);
    
    /// <summary>
    /// Each call releases one reference, and copies share the handle, so two copies disposed
    /// separately drop two references; only dispose as many times as the caller holds references.
    /// </summary>
    public void Dispose()
    {
        // A value built from a null void* holds Handle(0), so IsNull is true and Dispose returns
        // here without any native Release.
        if (IsNull()) return;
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
    
    public AABox GetLocalBounds()
    {
        return ((Shape)this).GetLocalBounds();
    }
    
    public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale)
    {
        return ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    }
    
    /// <summary>
    /// This overload differs from the previous one only in taking a double4x4 transform; both pass
    /// the matrix by in reference and return a float AABox.
    /// </summary>
    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
    {
        return ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    }
    
    public float GetInnerRadius()
    {
        return ((Shape)this).GetInnerRadius();
    }
    
    public MassProperties GetMassProperties()
    {
        return ((Shape)this).GetMassProperties();
    }
    
    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition)
    {
        return ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);
    }
    
    public TransformedShape GetSubShapeTransformedShape(uint subShapeID, float3 positionCOM, floatQuat rotation, float3 scale, out uint remainder)
    {
        return ((Shape)this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);
    }
    
    /// <summary>
    /// The three volume outputs are set by the forwarded Shape call, while baseOffset is an
    /// ordinary input that comes after them in the argument list.
    /// </summary>
    public void GetSubmergedVolume(in float4x4 centerOfMassTransform, float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy, float3 baseOffset)
    {
        ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);
    }
    
    public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
    {
        ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
    }
    
    public void DrawGetSupportFunction(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool drawSupportDirection)
    {
        ((Shape)this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);
    }
    
    public void DrawGetSupportingFace(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale)
    {
        ((Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);
    }
    
    public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
    {
        return ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);
    }
    
    /// <summary>
    /// Fills the caller's results span and reports totalHits, both written by the Shape call; the
    /// default ShapeFilter is bound here and passed explicitly.
    /// </summary>
    public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);
    }
    
    public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);
    }
    
    public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator, Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);
    }
    
    public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex)
    {
        ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);
    }
    
    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, float3 positionCOM, floatQuat rotation, float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter)
    {
        return ((Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);
    }
    
    public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform)
    {
        return ((Shape)this).TransformShape(in centerOfMassTransform);
    }
    
    public Shape ScaleShape(float3 scale)
    {
        return ((Shape)this).ScaleShape(scale);
    }
    
    /// <summary>
    /// Starts a triangle iteration whose state lives in the caller's context struct, passed by ref,
    /// so the same context must then be given to GetTrianglesNext.
    /// </summary>
    public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale)
    {
        ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
    }
    
    /// <summary>
    /// Continues the iteration begun by GetTrianglesStart using the shared context; materials
    /// defaults to an empty Ptr when the caller does not ask for materials.
    /// </summary>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default)
    {
        return ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);
    }
    
    public void SaveBinaryState(StreamOut stream)
    {
        ((Shape)this).SaveBinaryState(stream);
    }
    
    /// <summary>
    /// Returns materials in a NativeArray, the element type that RestoreMaterialState accepts back
    /// as a ReadOnlySpan&lt;PhysicsMaterial&gt;.
    /// </summary>
    public NativeArray<PhysicsMaterial> SaveMaterialState()
    {
        return ((Shape)this).SaveMaterialState();
    }
    
    public void RestoreMaterialState(ReadOnlySpan<PhysicsMaterial> materials)
    {
        ((Shape)this).RestoreMaterialState(materials);
    }
    
    public void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap)
    {
        ((Shape)this).SaveWithChildren(stream, shapeMap, materialMap);
    }
    
    public Shape.Stats GetStats()
    {
        return ((Shape)this).GetStats();
    }
    
    public float GetVolume()
    {
        return ((Shape)this).GetVolume();
    }

    public record struct Handle(nint Value);

    /// <summary>
    /// Object initializers must set this required property, so values are built with a handle,
    /// either directly or through the void* conversion.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// A zero handle value is the null state that Dispose checks before releasing.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator DecoratedShape(void* ptr) => new DecoratedShape { Pointer = new Handle((nint)ptr) };
}
