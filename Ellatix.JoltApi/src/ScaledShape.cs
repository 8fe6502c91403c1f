/*
 * Exposes a native scaled shape through a handle-only struct that reuses the Shape and
 * DecoratedShape wrappers. The implicit operators reinterpret the same handle bits as those types,
 * and almost every member casts this and forwards its arguments unchanged. Only the three Create
 * overloads, GetScale and Register call ScaledShape-specific PInvoke entry points. Lifetime
 * follows reference counting through AddRef and Release, and Dispose releases one reference unless
 * the handle is zero. Copies of the struct share one native object, so each AddRef needs its own
 * matching Release or Dispose.
 */
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<ScaledShape, Handle>))]
public readonly partial struct ScaledShape : IDisposable, IInteropHandle<ScaledShape.Handle, ScaledShape>, INullable
{
    /// <summary>
    /// Returns whatever handle the native call yields, with no null check.
    /// </summary>
    public static ScaledShape Create()
    {
        return PInvoke.ScaledShape_Create();
    }

    public static ScaledShape Create(ScaledShapeSettings settings)
    {
        // Unlike the other overloads, a zero handle here is treated as failure and turned into the
        // exception built from the native last error. Callers therefore get either a non-null
        // shape or an exception, never a null handle.
        var result = PInvoke.ScaledShape_Create_2(settings);

        if (result.IsNull())
        {
            throw JoltException.FromLastError();
        }
        
        return result;
    }

    /// <summary>
    /// Wraps an existing shape with a per-axis scale; the returned handle is not checked for null.
    /// </summary>
    public static ScaledShape Create(Shape shape, float3 scale)
    {
        return PInvoke.ScaledShape_Create_3(shape, scale);
    }

    public float3 GetScale()
    {
        return PInvoke.ScaledShape_GetScale(this);
    }

    /// <summary>
    /// This and the forwarding members below rely on the implicit Shape conversion near the end of
    /// the struct. Because that conversion is a bit cast, the Shape wrapper receives this exact
    /// handle.
    /// </summary>
    public float3 GetCenterOfMass()
    {
        return ((Shape)this).GetCenterOfMass();
    }
    
    public AABox GetLocalBounds()
    {
        return ((Shape)this).GetLocalBounds();
    }

    /// <summary>
    /// Takes a single-precision transform; the overload further down takes a double4x4, and each
    /// forwards to the matching Shape overload.
    /// </summary>
    public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale)
    {
        return ((Shape)this).GetWorldSpaceBounds(centerOfMassTransform, scale);
    }

    public float GetInnerRadius()
    {
        return ((Shape)this).GetInnerRadius();
    }
    
    public MassProperties GetMassProperties()
    {
        return ((Shape)this).GetMassProperties();
    }
    
    public TransformedShape GetSubShapeTransformedShape(
        uint subShapeID, 
        float3 positionCOM, 
        floatQuat rotation,
        float3 scale, 
        out uint remainder)
    {
        return ((Shape)this).GetSubShapeTransformedShape(
            subShapeID, positionCOM, rotation, scale, out remainder);
    }
    
    public float3 GetSurfaceNormal(
        uint subShapeID, 
        float3 localSurfacePosition)
    {
        return ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);
    }

    public void GetSupportingFace(
        uint subShapeID,
        float3 direction,
        float3 scale,
        in float4x4 centerOfMassTransform,
        out StaticArrayVec3_32 vertices)
    {
        ((Shape)this).GetSupportingFace(
            subShapeID,
            direction,
            scale,
            centerOfMassTransform,
            out vertices);
    }

    public void GetSubmergedVolume(
        in float4x4 centerOfMassTransform, 
        float3 scale,
        in Plane surface, 
        out float totalVolume,
        out float submergedVolume,
        out float3 centerOfBuoyancy, 
        float3 baseOffset)
    {
        ((Shape)this).GetSubmergedVolume(
            centerOfMassTransform,
            scale,
            surface,
            out totalVolume,
            out submergedVolume,
            out centerOfBuoyancy,
            baseOffset);
    }

    public void Draw(
        DebugRenderer renderer,
        in float4x4 centerOfMassTransform, 
        float3 scale,
        uint color, 
        bool useMaterialColors, 
        bool drawWireframe)
    {
        ((Shape)this).Draw(
            renderer,
            centerOfMassTransform,
            scale,
            color,
            useMaterialColors,
            drawWireframe);
    }

    public void DrawGetSupportFunction(
        DebugRenderer renderer,
        in float4x4 centerOfMassTransform, 
        float3 scale,
        uint color,
        bool drawSupportDirection)
    {
        ((Shape)this).DrawGetSupportFunction(
            renderer,
            centerOfMassTransform,
            scale,
            color,
            drawSupportDirection);
    }

    public void DrawGetSupportingFace(
        DebugRenderer renderer,
        in float4x4 centerOfMassTransform, 
        float3 scale)
    {
        ((Shape)this).DrawGetSupportingFace(
            renderer,
            centerOfMassTransform,
            scale);
    }

    public bool CastRay(
        in RayCast ray, 
        SubShapeIDCreator subShapeIDCreator, 
        ref RayCastResult hit)
    {
        return ((Shape)this).CastRay(
            ray,
            subShapeIDCreator,
            ref hit);
    }

    /// <summary>
    /// shapeFilter defaults to default(ShapeFilter) and is passed on as-is. The results span and
    /// totalHits are handed to the Shape call without any size check here.
    /// </summary>
    public uint CastRay(
        in RayCast ray, 
        RayCastSettings rayCastSettings, 
        SubShapeIDCreator subShapeIDCreator, 
        Span<RayCastResult> results, 
        out uint totalHits,
        ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CastRay(
            ray,
            rayCastSettings,
            subShapeIDCreator,
            results,
            out totalHits,
            shapeFilter);
    }
    
    public bool CastRayClosest(
        in RayCast ray, 
        RayCastSettings rayCastSettings, 
        SubShapeIDCreator subShapeIDCreator, 
        out RayCastResult result,
        ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CastRayClosest(
            ray,
            rayCastSettings,
            subShapeIDCreator,
            out result,
            shapeFilter);
    }
    
    public uint CollidePoint(
        float3 point, 
        SubShapeIDCreator subShapeIDCreator, 
        Span<CollidePointResult> results, 
        out uint totalHits,
        ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CollidePoint(
            point,
            subShapeIDCreator,
            results,
            out totalHits,
            shapeFilter);
    }
    
    public void CollideSoftBodyVertices(
        in float4x4 centerOfMassTransform, 
        float3 scale,
        CollideSoftBodyVertexIterator vertices, 
        uint numVertices,
        int collidingShapeIndex)
    {
        ((Shape)this).CollideSoftBodyVertices(
            centerOfMassTransform,
            scale,
            vertices,
            numVertices,
            collidingShapeIndex);
    }
    
    public NativeHandleArray<TransformedShape> CollectTransformedShapes(
        in AABox box, 
        float3 positionCOM,
        floatQuat rotation, 
        float3 scale, 
        SubShapeIDCreator subShapeIDCreator,
        ShapeFilter shapeFilter)
    {
        return ((Shape)this).CollectTransformedShapes(
            box,
            positionCOM,
            rotation,
            scale,
            subShapeIDCreator,
            shapeFilter);
    }

    public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform)
    {
        return ((Shape)this).TransformShape(centerOfMassTransform);
    }
    
    /// <summary>
    /// context is passed by ref, so whatever the Shape call writes into it stays in the caller's
    /// variable for the following GetTrianglesNext calls on that same variable.
    /// </summary>
    public void GetTrianglesStart(
        ref Shape.GetTrianglesContext context, 
        in AABox box,
        float3 positionCOM, 
        floatQuat rotation,
        float3 scale)
    {
        ((Shape)this).GetTrianglesStart(
            ref context,
            box,
            positionCOM,
            rotation,
            scale);
    }
    
    /// <summary>
    /// Both pointer arguments are forwarded untouched, and materials defaults to
    /// default(Ptr&lt;PhysicsMaterial&gt;). The shared context carries progress from
    /// GetTrianglesStart.
    /// </summary>
    public int GetTrianglesNext(
        ref Shape.GetTrianglesContext context, 
        int maxTrianglesRequested,
        Ptr<float3> triangleVertices,
        Ptr<PhysicsMaterial> materials = default)
    {
        return ((Shape)this).GetTrianglesNext(
            ref context, 
            maxTrianglesRequested, 
            triangleVertices,
            materials);
    }

    public void SaveBinaryState(StreamOut stream)
    {
        ((Shape)this).SaveBinaryState(stream);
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

    public float3 MakeScaleValid(float3 scale)
    {
        return ((Shape)this).MakeScaleValid(scale);
    }

    /// <summary>
    /// Static and handle-free: it calls the native registration entry point directly rather than
    /// forwarding through Shape.
    /// </summary>
    public static void Register()
    {
        PInvoke.ScaledShape_Register();
    }

    /// <summary>
    /// Reference counting goes through the Shape wrapper with this same handle, so it acts on the
    /// same native object as any Shape or DecoratedShape copy of it.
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
    /// Unsafe.BitCast copies the struct bits unchanged and requires both structs to be the same
    /// size. No type check is made, so the result wraps this exact handle.
    /// </summary>
    public static implicit operator DecoratedShape(ScaledShape value)
    {
        return Unsafe.BitCast<ScaledShape, DecoratedShape>(value);
    }
    
    public static implicit operator Shape(ScaledShape value)
    {
        return Unsafe.BitCast<ScaledShape, Shape>(value);
    }
    
    /// <summary>
    /// A zero handle returns early, so disposing default(ScaledShape) does nothing. Otherwise one
    /// reference is released. The readonly handle is not cleared, so calling Dispose again on this
    /// value or a copy releases another reference.
    /// </summary>
    public void Dispose()
    {
        if (IsNull())
        {
            return;
        }
            
        Release();
    }

    /// <summary>
    /// Uses the DecoratedShape conversion instead of Shape, since the inner-shape accessor is
    /// called on that wrapper.
    /// </summary>
    public Shape GetInnerShape()
    {
        return ((DecoratedShape)this).GetInnerShape();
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

    public uint GetSubShapeIDBitsRecursive()
    {
        return ((Shape)this).GetSubShapeIDBitsRecursive();
    }

    /// <summary>
    /// Double-precision counterpart of the earlier GetWorldSpaceBounds overload, also forwarded to
    /// Shape.
    /// </summary>
    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
    {
        return ((Shape)this).GetWorldSpaceBounds(centerOfMassTransform, scale);
    }

    public Shape GetLeafShape(uint subShapeID, out uint remainder)
    {
        return ((Shape)this).GetLeafShape(subShapeID, out remainder);
    }
    
    public PhysicsMaterial GetMaterial(uint subShapeID)
    {
        return ((Shape)this).GetMaterial(subShapeID);
    }

    public ulong GetSubShapeUserData(uint subShapeID)
    {
        return ((Shape)this).GetSubShapeUserData(subShapeID);
    }

    /// <summary>
    /// Returns a plain Shape from the Shape wrapper rather than a ScaledShape, so the result is not
    /// assumed to be of this type.
    /// </summary>
    public Shape ScaleShape(float3 scale)
    {
        return ((Shape)this).ScaleShape(scale);
    }

    /// <summary>
    /// The material and sub-shape save methods return arrays produced by Shape, and the matching
    /// Restore methods take spans of the same element types.
    /// </summary>
    public NativeArray<PhysicsMaterial> SaveMaterialState()
    {
        return ((Shape)this).SaveMaterialState();
    }

    public void RestoreMaterialState(ReadOnlySpan<PhysicsMaterial> materials)
    {
        ((Shape)this).RestoreMaterialState(materials);
    }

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

    public record struct Handle(nint Value);

    /// <summary>
    /// required forces object initializers to set the handle. However, default(ScaledShape) still
    /// carries a zero handle, which IsNull reports and Dispose skips.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps any raw pointer without checks; a null pointer gives a handle for which IsNull returns
    /// true.
    /// </summary>
    public static unsafe implicit operator ScaledShape(void* ptr) => new ScaledShape { Pointer = new Handle((nint)ptr) };
}
