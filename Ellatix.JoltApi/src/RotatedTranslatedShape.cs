/*
 * Wraps a native rotated-and-translated shape behind one pointer-sized handle so managed code can
 * use it. A few members call their own native entry points: the Create overloads, GetRotation,
 * GetPosition, TransformScale and Register. Most other members reinterpret this value as a Shape,
 * or as a DecoratedShape for GetInnerShape, through the implicit bit-cast operators and forward
 * the call, so every view addresses the same native object. Lifetime runs through AddRef, Release
 * and GetRefCount, and Dispose releases any non-null handle. A default value holds a zero handle
 * and reports IsNull.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using Ellatix.Strings;

namespace Ellatix.JoltApi;

/// <summary>
/// A shape that rotates and/or translates another shape.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<RotatedTranslatedShape, Handle>))]
public readonly partial struct RotatedTranslatedShape : IDisposable, IInteropHandle<RotatedTranslatedShape.Handle, RotatedTranslatedShape>, INullable
{
    /// <summary>
    /// The native result is returned as is. Only the settings overload below turns a null handle
    /// into an exception, so check IsNull on what this returns.
    /// </summary>
    public static RotatedTranslatedShape Create()
    {
        return Jolt.PInvoke.RotatedTranslatedShape_Create();
    }

    public static RotatedTranslatedShape Create(RotatedTranslatedShapeSettings settings)
    {
        // A zero handle from the native create means the build did not produce a shape.
        var result = Jolt.PInvoke.RotatedTranslatedShape_Create_2(settings);
        if (result.IsNull())
        {
            // JoltException.FromLastError builds the thrown exception, so this overload never
            // hands back a null shape.
            throw JoltException.FromLastError();
        }

        return result;
    }

    /// <summary>
    /// Builds the shape straight from an offset, a rotation and an existing inner shape, with no
    /// settings object. As with the parameterless overload, the result is not null-checked.
    /// </summary>
    public static RotatedTranslatedShape Create(
        float3 position,
        floatQuat rotation,
        Shape shape)
    {
        return Jolt.PInvoke.RotatedTranslatedShape_Create_3(position, rotation, shape);
    }

    /// <summary>
    /// Rotation and position have dedicated native getters rather than going through the Shape
    /// view.
    /// </summary>
    public floatQuat GetRotation()
    {
        return Jolt.PInvoke.RotatedTranslatedShape_GetRotation(this);
    }

    public float3 GetPosition()
    {
        return Jolt.PInvoke.RotatedTranslatedShape_GetPosition(this);
    }

    /// <summary>
    /// From here on, a member typically casts this to Shape with the implicit operator below and
    /// calls the Shape method of the same name. The native pointer is unchanged and only the
    /// managed view differs.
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
    /// Single-precision transform overload. The double4x4 overload further down forwards the same
    /// way.
    /// </summary>
    public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale)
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

    /// <summary>
    /// remainder is filled by the Shape call and is not altered here.
    /// </summary>
    public TransformedShape GetSubShapeTransformedShape(
        uint subShapeID,
        float3 positionCOM,
        floatQuat rotation,
        float3 scale,
        out uint remainder)
    {
        return ((Shape)this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);
    }

    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition)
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
        ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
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
        ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume,
            out submergedVolume, out centerOfBuoyancy, baseOffset);
    }

    public void Draw(
        DebugRenderer renderer,
        in float4x4 centerOfMassTransform,
        float3 scale,
        uint color,
        bool useMaterialColors,
        bool drawWireframe)
    {
        ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
    }

    public void DrawGetSupportFunction(
        DebugRenderer renderer,
        in float4x4 centerOfMassTransform,
        float3 scale,
        uint color,
        bool drawSupportDirection)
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
    /// results is the caller's buffer. The returned count and totalHits are whatever the Shape
    /// overload reports. Omitting shapeFilter passes a default-initialised filter.
    /// </summary>
    public uint CastRay(
        in RayCast ray,
        RayCastSettings rayCastSettings,
        SubShapeIDCreator subShapeIDCreator,
        Span<RayCastResult> results,
        out uint totalHits,
        ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    /// <summary>
    /// The single closest hit is written to result, and the bool comes straight from
    /// Shape.CastRayClosest.
    /// </summary>
    public bool CastRayClosest(
        in RayCast ray,
        RayCastSettings rayCastSettings,
        SubShapeIDCreator subShapeIDCreator,
        out RayCastResult result,
        ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);
    }

    public uint CollidePoint(
        float3 point,
        SubShapeIDCreator subShapeIDCreator,
        Span<CollidePointResult> results,
        out uint totalHits,
        ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    public void CollideSoftBodyVertices(
        in float4x4 centerOfMassTransform,
        float3 scale,
        CollideSoftBodyVertexIterator vertices,
        uint numVertices,
        int collidingShapeIndex)
    {
        ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices,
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
        return ((Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator,
            shapeFilter);
    }

    public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform)
    {
        return ((Shape)this).TransformShape(in centerOfMassTransform);
    }

    /// <summary>
    /// GetTrianglesStart and GetTrianglesNext share the context passed by ref, so pass the same
    /// context variable to both.
    /// </summary>
    public void GetTrianglesStart(
        ref Shape.GetTrianglesContext context,
        in AABox box,
        float3 positionCOM,
        floatQuat rotation,
        float3 scale)
    {
        ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
    }

    /// <summary>
    /// triangleVertices points at caller-owned memory for the returned triangles. materials may be
    /// left at its default.
    /// </summary>
    public int GetTrianglesNext(
        ref Shape.GetTrianglesContext context,
        int maxTrianglesRequested,
        Ptr<float3> triangleVertices,
        Ptr<PhysicsMaterial> materials = default)
    {
        return ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);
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
    /// A zero handle is skipped, so disposing a default value makes no native call. Otherwise
    /// Dispose does exactly what Release does.
    /// </summary>
    public void Dispose()
    {
        if (IsNull()) return;

        Release();
    }
    
    /// <summary>
    /// Has its own native entry point instead of going through Shape.
    /// </summary>
    public float3 TransformScale(float3 scale)
    {
        return Jolt.PInvoke.RotatedTranslatedShape_TransformScale(this, scale);
    }
    
    /// <summary>
    /// Register this shape type.
    /// </summary>
    public static void Register()
    {
        // Static and handle-free, so it can run before any instance exists.
        Jolt.PInvoke.RotatedTranslatedShape_Register();
    }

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
    /// Unsafe.BitCast copies the bits unchanged, so the DecoratedShape carries the same native
    /// pointer. BitCast throws if the two struct sizes differ.
    /// </summary>
    public static implicit operator DecoratedShape(RotatedTranslatedShape value)
    {
        return Unsafe.BitCast<RotatedTranslatedShape, DecoratedShape>(value);
    }

    /// <summary>
    /// Same bit copy as above. This Shape view is what almost every forwarding member relies on.
    /// </summary>
    public static implicit operator Shape(RotatedTranslatedShape value)
    {
        return Unsafe.BitCast<RotatedTranslatedShape, Shape>(value);
    }

    /// <summary>
    /// The only member here that goes through the DecoratedShape view instead of Shape.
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
    /// Double-precision transform overload. The result type is still AABox, as in the float4x4
    /// overload.
    /// </summary>
    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
    {
        return ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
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

    public Shape ScaleShape(float3 scale)
    {
        return ((Shape)this).ScaleShape(scale);
    }

    /// <summary>
    /// Returns a NativeArray holding the current materials. RestoreMaterialState below takes them
    /// back as a span.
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
    /// Returns a NativeArray of the current sub-shapes, the counterpart of RestoreSubShapeState.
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

    /// <summary>
    /// Pointer-sized wrapper around the native address. A value of zero means no object.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// Being required and init-only means every object initializer must set it. A
    /// default(RotatedTranslatedShape) still carries a zero handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps any raw pointer without checking it. A null pointer yields a value whose IsNull is
    /// true.
    /// </summary>
    public static unsafe implicit operator RotatedTranslatedShape(void* ptr) => new RotatedTranslatedShape { Pointer = new Handle((nint)ptr) };
}
