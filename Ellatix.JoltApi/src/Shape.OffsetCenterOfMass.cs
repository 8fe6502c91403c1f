/*
 * Exposes a native shape that shifts another shape's center of mass, held as a handle that holds
 * only its pointer. Three Create overloads call native constructors, and only the settings
 * overload treats a zero handle as failure and throws. GetOffset, Register and the constructors
 * call type-specific natives; every other member bit-casts the handle to Shape, or to
 * DecoratedShape for GetInnerShape, and reuses that type's method, so all views address one native
 * object. Lifetime is reference-counted: Dispose releases a reference instead of destroying the
 * object, so each AddRef needs a matching Release or Dispose.
 */
namespace Ellatix.JoltApi;

using System.Runtime.CompilerServices;
using Ellatix.Pointers;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<OffsetCenterOfMassShape, OffsetCenterOfMassShape.Handle>))]
public readonly partial struct OffsetCenterOfMassShape : IDisposable, IInteropHandle<OffsetCenterOfMassShape.Handle, OffsetCenterOfMassShape>, INullable
{
    public static OffsetCenterOfMassShape Create()
    {
        // Returns the native result as is, with no null check, so callers who need one must test
        // IsNull.
        return PInvoke.OffsetCenterOfMassShape_Create();
    }

    /// <inheritdoc cref="OffsetCenterOfMassShape.OffsetCenterOfMassShape_Create_2"/>
    public static OffsetCenterOfMassShape Create(OffsetCenterOfMassShapeSettings settings)
    {
        var shape = PInvoke.OffsetCenterOfMassShape_Create_2(settings);
        // A zero handle marks failure and becomes a JoltException from FromLastError, so this
        // overload never returns a null shape.
        if (shape.IsNull())
            throw JoltException.FromLastError();

        return shape;
    }

    /// <inheritdoc cref="OffsetCenterOfMassShape.OffsetCenterOfMassShape_Create_3"/>
    public static OffsetCenterOfMassShape Create(Shape shape, float3 offset)
    {
        // Wraps an existing shape with the given offset; unlike the settings overload, a zero
        // result is passed back without throwing.
        return PInvoke.OffsetCenterOfMassShape_Create_3(shape, offset);
    }

    /// <inheritdoc cref="OffsetCenterOfMassShape.OffsetCenterOfMassShape_GetOffset"/>
    public float3 GetOffset()
    {
        // Reads the offset through this type's own native function, not through the Shape view.
        return PInvoke.OffsetCenterOfMassShape_GetOffset(this);
    }

    /// <inheritdoc cref="Shape.Shape_GetCenterOfMass"/>
    public float3 GetCenterOfMass()
    {
        // The bit-cast Shape keeps the same pointer, so the shared Shape implementation runs on
        // this object; the same holds for each forwarding member below.
        return ((Shape)this).GetCenterOfMass();
    }

    /// <inheritdoc cref="Shape.Shape_GetLocalBounds"/>
    public AABox GetLocalBounds()
    {
        return ((Shape)this).GetLocalBounds();
    }

    /// <inheritdoc cref="Shape.Shape_GetWorldSpaceBounds"/>
    public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale)
    {
        // The 4x4 float matrix (16 floats, 64 bytes) is passed with in, so it goes through by
        // reference without being copied.
        return ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    }

    /// <inheritdoc cref="Shape.Shape_GetInnerRadius"/>
    public float GetInnerRadius()
    {
        return ((Shape)this).GetInnerRadius();
    }

    /// <inheritdoc cref="Shape.Shape_GetMassProperties"/>
    public MassProperties GetMassProperties()
    {
        return ((Shape)this).GetMassProperties();
    }

    /// <inheritdoc cref="Shape.Shape_GetSubShapeTransformedShape"/>
    public TransformedShape GetSubShapeTransformedShape(uint subShapeID,
        float3 positionCOM, floatQuat rotation, float3 scale, out uint remainder)
    {
        // subShapeID is handed to Shape unchanged, and the remainder Shape produces comes back
        // through the out parameter.
        return ((Shape)this).GetSubShapeTransformedShape(subShapeID,
            positionCOM, rotation, scale, out remainder);
    }

    /// <inheritdoc cref="Shape.Shape_GetSurfaceNormal"/>
    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition)
    {
        return ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);
    }

    /// <inheritdoc cref="Shape.Shape_GetSupportingFace"/>
    public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale,
        in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
    {
        ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
    }

    /// <inheritdoc cref="Shape.Shape_GetSubmergedVolume"/>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("csharpier", "CSharpier.CodeFormatter")]
    public void GetSubmergedVolume(in float4x4 centerOfMassTransform, float3 scale,
        in Plane surface, out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy,
        float3 baseOffset)
    {
        ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale,
            in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);
    }

    /// <inheritdoc cref="Shape.Shape_Draw"/>
    public void Draw(DebugRenderer renderer,
        in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
    {
        ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
    }

    /// <inheritdoc cref="Shape.Shape_DrawGetSupportFunction"/>
    public void DrawGetSupportFunction(DebugRenderer renderer,
        in float4x4 centerOfMassTransform, float3 scale, uint color, bool drawSupportDirection)
    {
        ((Shape)this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);
    }

    /// <inheritdoc cref="Shape.Shape_DrawGetSupportingFace"/>
    public void DrawGetSupportingFace(DebugRenderer renderer,
        in float4x4 centerOfMassTransform, float3 scale)
    {
        ((Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);
    }

    /// <inheritdoc cref="Shape.Shape_CastRay"/>
    public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
    {
        // hit is passed by ref, so the caller's existing value reaches the Shape implementation
        // and may be updated in place.
        return ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);
    }

    /// <inheritdoc cref="Shape.Shape_CastRay_2"/>
    public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings,
        SubShapeIDCreator subShapeIDCreator, Span<RayCastResult> results, out uint totalHits,
        ShapeFilter shapeFilter = default)
    {
        // The results span, totalHits and shapeFilter go through unchanged; omitting shapeFilter
        // passes default(ShapeFilter).
        return ((Shape)this).CastRay(in ray, rayCastSettings,
            subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    /// <inheritdoc cref="Shape.Shape_CastRay_3"/>
    public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings,
        SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter = default)
    {
        // Forwards to Shape.CastRayClosest, documented from Shape_CastRay_3. Because result is an
        // out value, the caller's earlier value is not passed in.
        return ((Shape)this).CastRayClosest(in ray, rayCastSettings,
            subShapeIDCreator, out result, shapeFilter);
    }

    /// <inheritdoc cref="Shape.Shape_CollidePoint"/>
    public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator,
        Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        // Uses the same span-and-count pattern as the multi-hit CastRay, here for a single point.
        return ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    /// <inheritdoc cref="Shape.Shape_CollideSoftBodyVertices"/>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("csharpier", "CSharpier.CodeFormatter")]
    public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale,
        CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex)
    {
        ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale,
            vertices, numVertices, collidingShapeIndex);
    }

    /// <inheritdoc cref="Shape.Shape_CollectTransformedShapes"/>
    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box,
        float3 positionCOM, floatQuat rotation, float3 scale,
        SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter)
    {
        // The returned array comes straight from Shape; nothing here copies or frees it.
        return ((Shape)this).CollectTransformedShapes(
            in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);
    }

    /// <inheritdoc cref="Shape.Shape_TransformShape"/>
    public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform)
    {
        return ((Shape)this).TransformShape(in centerOfMassTransform);
    }

    /// <inheritdoc cref="Shape.Shape_GetTrianglesStart"/>
    public void GetTrianglesStart(ref Shape.GetTrianglesContext context,
        in AABox box, float3 positionCOM, floatQuat rotation, float3 scale)
    {
        ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
    }

    /// <inheritdoc cref="Shape.Shape_GetTrianglesNext"/>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context,
        int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default)
    {
        // The context must first be set up by GetTrianglesStart and is then passed by ref on each
        // call, so the native query can continue where the previous call stopped. When materials
        // is omitted, default(Ptr<PhysicsMaterial>) is passed.
        return ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);
    }

    /// <inheritdoc cref="Shape.Shape_SaveBinaryState"/>
    public void SaveBinaryState(StreamOut stream)
    {
        ((Shape)this).SaveBinaryState(stream);
    }

    /// <inheritdoc cref="Shape.Shape_GetStats"/>
    public Shape.Stats GetStats()
    {
        return ((Shape)this).GetStats();
    }

    /// <inheritdoc cref="Shape.Shape_GetVolume"/>
    public float GetVolume()
    {
        return ((Shape)this).GetVolume();
    }

    /// <inheritdoc cref="Shape.Shape_Register"/>
    public static void Register()
    {
        // This method is static, so it needs no handle. It calls this type's own native
        // registration rather than going through Shape.
        PInvoke.OffsetCenterOfMassShape_Register();
    }

    /// <inheritdoc cref="Shape.Shape_AddRef"/>
    public void AddRef()
    {
        ((Shape)this).AddRef();
    }

    /// <inheritdoc cref="Shape.Shape_Release"/>
    public void Release()
    {
        ((Shape)this).Release();
    }

    /// <inheritdoc cref="Shape.Shape_GetRefCount"/>
    public uint GetRefCount()
    {
        // Reads the native reference count shared by every copy of this handle, since all copies
        // hold the same pointer.
        return ((Shape)this).GetRefCount();
    }

    public static implicit operator DecoratedShape(OffsetCenterOfMassShape value)
    {
        // Unsafe.BitCast requires both structs to be the same size and keeps the pointer bits, so
        // the DecoratedShape view addresses the same native object. GetInnerShape depends on this.
        return Unsafe.BitCast<OffsetCenterOfMassShape, DecoratedShape>(value);
    }

    public static implicit operator Shape(OffsetCenterOfMassShape value)
    {
        // The same bit-cast, this time to the base Shape view, is used by most forwarding members
        // in this struct.
        return Unsafe.BitCast<OffsetCenterOfMassShape, Shape>(value);
    }

    public void Dispose()
    {
        // A default struct has Pointer.Value 0, so IsNull is true and Dispose returns without any
        // native call.
        if (IsNull())
            return;

        // Drops one reference through the Shape view instead of destroying the object. Other
        // holders of the same pointer keep a live object until their own references are released.
        Release();
    }

    /// <inheritdoc cref="Shape.DecoratedShape_GetInnerShape"/>
    public Shape GetInnerShape()
    {
        // Goes through the DecoratedShape view, since the inner shape is a decorator query rather
        // than a general Shape one.
        return ((DecoratedShape)this).GetInnerShape();
    }

    /// <inheritdoc cref="Shape.Shape_GetShapeType"/>
    public ShapeType GetShapeType()
    {
        return ((Shape)this).GetShapeType();
    }

    /// <inheritdoc cref="Shape.Shape_GetSubType"/>
    public ShapeSubType GetSubType()
    {
        return ((Shape)this).GetSubType();
    }

    /// <inheritdoc cref="Shape.Shape_GetUserData"/>
    public ulong GetUserData()
    {
        return ((Shape)this).GetUserData();
    }

    /// <inheritdoc cref="Shape.Shape_SetUserData"/>
    public void SetUserData(ulong userData)
    {
        ((Shape)this).SetUserData(userData);
    }

    /// <inheritdoc cref="Shape.Shape_MustBeStatic"/>
    public bool MustBeStatic()
    {
        return ((Shape)this).MustBeStatic();
    }

    /// <inheritdoc cref="Shape.Shape_GetSubShapeIDBitsRecursive"/>
    public uint GetSubShapeIDBitsRecursive()
    {
        return ((Shape)this).GetSubShapeIDBitsRecursive();
    }

    /// <inheritdoc cref="Shape.Shape_GetWorldSpaceBounds_2"/>
    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
    {
        // The overload is chosen by matrix type: a double4x4 transform maps to
        // Shape_GetWorldSpaceBounds_2, and the float4x4 one above maps to
        // Shape_GetWorldSpaceBounds.
        return ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    }

    /// <inheritdoc cref="Shape.Shape_GetLeafShape"/>
    public Shape GetLeafShape(uint subShapeID, out uint remainder)
    {
        // Returns a plain Shape handle, not this type, with the remainder filled in by Shape.
        return ((Shape)this).GetLeafShape(subShapeID, out remainder);
    }

    /// <inheritdoc cref="Shape.Shape_GetMaterial"/>
    public PhysicsMaterial GetMaterial(uint subShapeID)
    {
        return ((Shape)this).GetMaterial(subShapeID);
    }

    /// <inheritdoc cref="Shape.Shape_GetSubShapeUserData"/>
    public ulong GetSubShapeUserData(uint subShapeID)
    {
        return ((Shape)this).GetSubShapeUserData(subShapeID);
    }

    /// <inheritdoc cref="Shape.Shape_ScaleShape"/>
    public Shape ScaleShape(float3 scale)
    {
        // The result is typed as Shape, not OffsetCenterOfMassShape, because it is whatever handle
        // Shape.ScaleShape returns.
        return ((Shape)this).ScaleShape(scale);
    }

    /// <inheritdoc cref="Shape.Shape_SaveMaterialState"/>
    public NativeArray<PhysicsMaterial> SaveMaterialState()
    {
        // Pairs with RestoreMaterialState, which takes the materials back as a read-only span.
        return ((Shape)this).SaveMaterialState();
    }

    /// <inheritdoc cref="Shape.Shape_RestoreMaterialState"/>
    public void RestoreMaterialState(ReadOnlySpan<PhysicsMaterial> materials)
    {
        ((Shape)this).RestoreMaterialState(materials);
    }

    /// <inheritdoc cref="Shape.Shape_SaveSubShapeState"/>
    public NativeArray<Shape> SaveSubShapeState()
    {
        // Pairs with RestoreSubShapeState in the same way, for child shapes.
        return ((Shape)this).SaveSubShapeState();
    }

    /// <inheritdoc cref="Shape.Shape_RestoreSubShapeState"/>
    public void RestoreSubShapeState(ReadOnlySpan<Shape> subShapes)
    {
        ((Shape)this).RestoreSubShapeState(subShapes);
    }

    /// <inheritdoc cref="Shape.Shape_SaveWithChildren"/>
    public void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap)
    {
        ((Shape)this).SaveWithChildren(stream, shapeMap, materialMap);
    }

    /// <inheritdoc cref="Shape.Shape_IsValidScale"/>
    public bool IsValidScale(float3 scale)
    {
        // Pairs with MakeScaleValid below; both forward to Shape with the scale unchanged.
        return ((Shape)this).IsValidScale(scale);
    }

    /// <inheritdoc cref="Shape.Shape_MakeScaleValid"/>
    public float3 MakeScaleValid(float3 scale)
    {
        return ((Shape)this).MakeScaleValid(scale);
    }

    /// <summary>
    /// This is the pointer-sized handle the struct wraps; its value is the native object's address.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// Because Pointer is required, every object initializer must set it, as the void* conversion
    /// below does.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Only a zero pointer counts as null; no other validity check is made.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Turns a raw pointer into a handle with the address unchanged; a null pointer gives a handle
    /// whose IsNull is true.
    /// </summary>
    public static unsafe implicit operator OffsetCenterOfMassShape(void* ptr) => new OffsetCenterOfMassShape { Pointer = new Handle((nint)ptr) };
}
