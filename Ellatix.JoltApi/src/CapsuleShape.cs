using Ellatix.Interop;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

/// <summary>
/// Value wrapper over a native capsule shape pointer. Copies share one native object, so lifetime
/// is governed by the native reference count, not by how many copies of this struct exist.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CapsuleShape, CapsuleShape.Handle>))]
public readonly struct CapsuleShape : System.IDisposable, IInteropHandle<CapsuleShape.Handle, CapsuleShape>, INullable
{
    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps any raw pointer without validation; a zero pointer yields a handle for which IsNull
    /// returns true.
    /// </summary>
    public static unsafe implicit operator CapsuleShape(void* ptr) => new CapsuleShape { Pointer = new Handle((nint)ptr) };

    public static CapsuleShape Create()
    {
        return PInvoke.CapsuleShape_Create();
    }

    /// <summary>
    /// Unlike the other overloads, this one checks the native result and throws the engine's last
    /// error when creation fails, so callers never receive a null handle from it.
    /// </summary>
    public static CapsuleShape Create(CapsuleShapeSettings settings)
    {
        var result = PInvoke.CapsuleShape_Create_2(settings);
        if (result.IsNull())
            throw JoltException.FromLastError();
        return result;
    }

    /// <summary>
    /// A default material is passed through to the native side as is.
    /// </summary>
    public static CapsuleShape Create(float halfHeightOfCylinder, float radius, PhysicsMaterial material = default)
    {
        return PInvoke.CapsuleShape_Create_3(halfHeightOfCylinder, radius, material);
    }

    /// <summary>
    /// Get radius of capsule
    /// </summary>
    public float GetRadius()
    {
        return PInvoke.CapsuleShape_GetRadius(this);
    }

    /// <summary>
    /// Get half of the height of the cylinder
    /// </summary>
    public float GetHalfHeightOfCylinder()
    {
        return PInvoke.CapsuleShape_GetHalfHeightOfCylinder(this);
    }

    /// <summary>
    /// Get the local space bounding box of this shape
    /// </summary>
    public AABox GetLocalBounds()
    {
        return ((Shape)this).GetLocalBounds();
    }

    /// <summary>
    /// Get the world space bounding box for this shape including scaling.<br/>
    ///  Note that this can return a fairly loose bounding box due to the fact that the shape can rotate<br/>
    ///  so a point that was on the edge of the shape in local space may not end up at the edge of the<br/>
    ///  bounding box in world space.
    /// </summary>
    public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale)
    {
        return ((Shape)this).GetWorldSpaceBounds(centerOfMassTransform, scale);
    }

    /// <summary>
    /// Get the radius of the biggest sphere that fits entirely in the shape.
    /// </summary>
    public float GetInnerRadius()
    {
        return ((Shape)this).GetInnerRadius();
    }

    /// <summary>
    /// Return mass properties of this shape (if it has a sensible value).
    /// </summary>
    public MassProperties GetMassProperties()
    {
        return ((Shape)this).GetMassProperties();
    }

    /// <summary>
    /// Returns the surface normal for a particular sub shape ID and point on surface.<br/>
    ///  in local space of the shape.<br/>
    ///  Note: When you have a CollideShapeResult or RayCastResult you want to use -<br/>
    ///  result.SubShapeID2 and not result.SubShapeID1!
    /// </summary>
    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition)
    {
        return ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);
    }

    /// <summary>
    /// Writes the face into a fixed-capacity vertex array owned by the caller.
    /// </summary>
    public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
    {
        ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
    }

    public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
    {
        ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
    }

    /// <summary>
    /// Updates hit only when the native side finds a closer hit than the one already stored, so
    /// initialise hit before calling. The return value reports whether it changed.
    /// </summary>
    public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
    {
        return ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);
    }

    /// <summary>
    /// Writes at most results.Length hits. The return value is how many were written, while
    /// totalHits may be larger when the span was too small.
    /// </summary>
    public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator, System.Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex)
    {
        ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);
    }

    /// <summary>
    /// Must be called before GetTrianglesNext with the same context, which carries the iteration
    /// state between calls.
    /// </summary>
    public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale)
    {
        ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
    }

    /// <summary>
    /// Returns up to maxTrianglesRequested triangles, should be called until zero is returned to get all triangles
    /// </summary>
    /// <returns>
    /// Actual amount of triangles returned, can be smaller than supplied when end of shape was reached
    /// </returns>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ellatix.Pointers.Ptr<float3> triangleVertices, Ellatix.Pointers.Ptr<PhysicsMaterial> materials = default)
    {
        return ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);
    }

    /// <summary>
    /// Save state of this shape in binary form to stream. Doesn't store the type of the shape.
    /// </summary>
    public void SaveBinaryState(StreamOut stream)
    {
        ((Shape)this).SaveBinaryState(stream);
    }

    /// <summary>
    /// Return statistics for this shape
    /// </summary>
    public Shape.Stats GetStats()
    {
        return ((Shape)this).GetStats();
    }

    /// <summary>
    /// Get the volume of this shape taking scale into account
    /// </summary>
    public float GetVolume()
    {
        return ((Shape)this).GetVolume();
    }

    /// <summary>
    /// Check if this shape can be used with a specific scale
    /// </summary>
    public bool IsValidScale(float3 scale)
    {
        return ((Shape)this).IsValidScale(scale);
    }

    /// <summary>
    /// Apply scale restrictions to scale: clamps to uniform scale if the shape doesn't support non-uniform scale
    /// </summary>
    public float3 MakeScaleValid(float3 scale)
    {
        return ((Shape)this).MakeScaleValid(scale);
    }

    /// <summary>
    /// Register shape functions with the registry
    /// </summary>
    public static void Register()
    {
        PInvoke.CapsuleShape_Register();
    }

    /// <summary>
    /// Reference counting is forwarded to the shared native object, so every AddRef needs a
    /// matching Release or Dispose.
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
    /// Bit casts are valid only because all these handle structs hold a single pointer-sized field.
    /// Adding a field to any of them breaks both conversions.
    /// </summary>
    public static implicit operator ConvexShape(CapsuleShape value) => Unsafe.BitCast<CapsuleShape, ConvexShape>(value);

    public static implicit operator Shape(CapsuleShape value) => Unsafe.BitCast<CapsuleShape, Shape>(value);

    /// <summary>
    /// Dispose releases one reference and does not necessarily destroy the shape. Disposing two
    /// copies of the same handle releases twice, so only the owner of a reference should dispose
    /// it.
    /// </summary>
    public void Dispose()
    {
        // A null handle has no native object, and skipping the release avoids forwarding a zero
        // pointer.
        if (IsNull())
            return;
        Release();
    }

    /// <summary>
    /// Material and density calls go through the convex base view, while the rest use the generic
    /// shape view.
    /// </summary>
    public PhysicsMaterial GetMaterial()
    {
        return ((ConvexShape)this).GetMaterial();
    }

    public void SetMaterial(PhysicsMaterial material)
    {
        ((ConvexShape)this).SetMaterial(material);
    }

    public void SetDensity(float density)
    {
        ((ConvexShape)this).SetDensity(density);
    }

    public float GetDensity()
    {
        return ((ConvexShape)this).GetDensity();
    }

    /// <summary>
    /// Type
    /// </summary>
    public ShapeType GetShapeType()
    {
        return ((Shape)this).GetShapeType();
    }

    /// <summary>
    /// SubType
    /// </summary>
    public ShapeSubType GetSubType()
    {
        return ((Shape)this).GetSubType();
    }

    /// <summary>
    /// User data
    /// </summary>
    public ulong GetUserData()
    {
        return ((Shape)this).GetUserData();
    }

    public void SetUserData(ulong userData)
    {
        ((Shape)this).SetUserData(userData);
    }

    /// <summary>
    /// Must this shape always be static?
    /// </summary>
    public bool MustBeStatic()
    {
        return ((Shape)this).MustBeStatic();
    }

    /// <summary>
    /// Get the center of mass of this shape (in local space)
    /// </summary>
    public float3 GetCenterOfMass()
    {
        return ((Shape)this).GetCenterOfMass();
    }

    /// <summary>
    /// Calculate the sum of the bits necessary to encode the subshape id of this shape and children.
    /// </summary>
    public uint GetSubShapeIDBitsRecursive()
    {
        return ((Shape)this).GetSubShapeIDBitsRecursive();
    }

    /// <summary>
    /// Get the world space bounding box for this shape including scaling.<br/>
    ///  Note that this can return a fairly loose bounding box due to the fact that the shape can rotate<br/>
    ///  so a point that was on the edge of the shape in local space may not end up at the edge of the<br/>
    ///  bounding box in world space.
    /// </summary>
    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
    {
        return ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    }

    /// <summary>
    /// Get leaf shape from sub shape ID.
    /// </summary>
    /// <param name="subShapeID">Leftover of the sub shape ID after removing all bits that this shape needs to recurse into the compound hierarchy</param>
    /// <param name="remainder">Leftover that cannot be handled by the leaf shape, should be 0 if the entire sub shape ID was consumed. If there are left over bits, it may mean that we tried to match a sub shape ID that belonged to a different shape.</param>
    public Shape GetLeafShape(uint subShapeID, out uint remainder)
    {
        return ((Shape)this).GetLeafShape(subShapeID, out remainder);
    }

    /// <summary>
    /// Get the material of a particular sub shape ID
    /// </summary>
    public PhysicsMaterial GetMaterial(uint subShapeID)
    {
        return ((Shape)this).GetMaterial(subShapeID);
    }

    /// <summary>
    /// Get the user data of a particular sub shape ID
    /// </summary>
    public ulong GetSubShapeUserData(uint subShapeID)
    {
        return ((Shape)this).GetSubShapeUserData(subShapeID);
    }

    /// <summary>
    /// remainder receives the sub shape ID bits this shape did not consume.
    /// </summary>
    public TransformedShape GetSubShapeTransformedShape(uint subShapeID, float3 positionCOM, floatQuat rotation, float3 scale, out uint remainder)
    {
        return ((Shape)this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);
    }

    /// <summary>
    /// Determine how much volume of this shape is submerged below a surface. This assumes a flat surface and ignores surface tension and other non-linear effects and that the shape is on the surface.<br/>
    ///  It is mainly meant for things like buoyancy.<br/>
    ///  totalVolume, submergedVolume: Returns the total volume and volume underneath the surface, can be used to calculate drag.<br/>
    ///  centerOfBuoyancy: Returns the center of buoyancy if the shape was filled with water below the surface. Useful to determine torque.<br/>
    ///  baseOffset: For more accuracy, baseOffset can be provided if the shape is too far away from the origin. All calculations will be done relative to this offset.
    /// </summary>
    public void GetSubmergedVolume(in float4x4 centerOfMassTransform, float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy, float3 baseOffset)
    {
        ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);
    }

    /// <summary>
    /// Draw the result of GetSupportFunction for the current shape.<br/>
    ///  Scale indicates the local scale of this convex object.<br/>
    ///  drawSupportDirection indicates if there's only 1 point we're interested in (the one in the support direction).<br/>
    ///  This can be set to true when you want to analyze the support function.
    /// </summary>
    public void DrawGetSupportFunction(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool drawSupportDirection)
    {
        ((Shape)this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);
    }

    /// <summary>
    /// Draw the faces that this shape supports.<br/>
    ///  Scale indicates the local scale of this convex object.
    /// </summary>
    public void DrawGetSupportingFace(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale)
    {
        ((Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);
    }

    /// <summary>
    /// Cast a ray against this shape and collect the hits
    /// </summary>
    /// <returns>
    /// The number of hits added
    /// </returns>
    public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, System.Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    /// <summary>
    /// Cast a ray and return the closest hit. Returns false if no hit found.
    /// </summary>
    public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter = default)
    {
        return ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);
    }

    /// <summary>
    /// The returned native array owns its elements, so the caller must dispose it.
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
    /// Returns a separate shape handle, which the caller owns and must release independently of
    /// this one.
    /// </summary>
    public Shape ScaleShape(float3 scale)
    {
        return ((Shape)this).ScaleShape(scale);
    }

    /// <summary>
    /// Pairs with RestoreMaterialState. The span passed back should come from this call on a shape
    /// of the same layout.
    /// </summary>
    public NativeArray<PhysicsMaterial> SaveMaterialState()
    {
        return ((Shape)this).SaveMaterialState();
    }

    public void RestoreMaterialState(System.ReadOnlySpan<PhysicsMaterial> materials)
    {
        ((Shape)this).RestoreMaterialState(materials);
    }

    /// <summary>
    /// Pairs with RestoreSubShapeState, and the same ordering rule applies.
    /// </summary>
    public NativeArray<Shape> SaveSubShapeState()
    {
        return ((Shape)this).SaveSubShapeState();
    }

    public void RestoreSubShapeState(System.ReadOnlySpan<Shape> subShapes)
    {
        ((Shape)this).RestoreSubShapeState(subShapes);
    }

    /// <summary>
    /// Write shape and its constituent parts to the binary stream
    /// </summary>
    public void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap)
    {
        ((Shape)this).SaveWithChildren(stream, shapeMap, materialMap);
    }
}
