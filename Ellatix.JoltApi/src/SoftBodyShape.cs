using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

/// <summary>
/// Soft body shape.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[InteropHandle, NativeMarshalling(typeof(InteropHandleMarshaller<SoftBodyShape, SoftBodyShape.Handle>))]
public readonly struct SoftBodyShape : IDisposable, IInteropHandle<SoftBodyShape.Handle, SoftBodyShape>, INullable
{
    /// <summary>
    /// Create a new instance of the interop type.
    /// </summary>
    public static SoftBodyShape Create() => Jolt.PInvoke.SoftBodyShape_Create();

    /// <summary> Returns the number of bits needed to encode a sub shape id </summary>
    public uint GetSubShapeIDBits() => Jolt.PInvoke.SoftBodyShape_GetSubShapeIDBits(this);

    /// <summary> Get the face index of a particular sub shape </summary>
    public uint GetFaceIndex(uint subShapeID) => Jolt.PInvoke.SoftBodyShape_GetFaceIndex(this, subShapeID);

    /// <summary>
    /// Whether this shape can only be used to create a static body.
    /// </summary>
    public bool MustBeStatic() => ((Shape)this).MustBeStatic();

    /// <summary>
    /// Get the center of mass of the shape.
    /// </summary>
    public float3 GetCenterOfMass() => ((Shape)this).GetCenterOfMass();

    /// <summary> Get local bounding box including convex radius, this box is centered around GetCenterOfMass() </summary>
    public AABox GetLocalBounds() => ((Shape)this).GetLocalBounds();

    /// <summary> Get recursive number of bits needed to be able to address all sub shapes </summary>
    public uint GetSubShapeIDBitsRecursive() => ((Shape)this).GetSubShapeIDBitsRecursive();

    /// <summary>
    /// Get the radius of the biggest sphere that fits entirely in the shape.
    /// </summary>
    public float GetInnerRadius() => ((Shape)this).GetInnerRadius();

    /// <summary> Returns the local space mass properties of this shape which can be used to calculate the inertia tensor </summary>
    public MassProperties GetMassProperties() => ((Shape)this).GetMassProperties();

    /// <summary> Get material of a particular sub shape </summary>
    public PhysicsMaterial GetMaterial(uint subShapeID) => ((Shape)this).GetMaterial(subShapeID);

    /// <summary> Get surface normal of a particular sub shape and position (any point on or inside the shape is ok as long as it's consistent across multiple calls) </summary>
    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition) => ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);

    /// <summary>
    /// Get the vertices of a face of a particular sub shape (scaled)
    /// </summary>
    public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
        => ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);

    /// <summary>
    /// Determine the total volume, the submerged volume and the center of buoyancy of the shape relative to a surface plane.
    /// </summary>
    public void GetSubmergedVolume(in float4x4 centerOfMassTransform, float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy, float3 baseOffset)
        => ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);

    /// <summary> Debug routine to draw the shape (can be a very slow operation) </summary>
    public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
        => ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);

    /// <summary>
    /// Cast a ray and get the closest hit.
    /// Returns true if there was a hit
    /// </summary>
    public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
        => ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);

    /// <summary>
    /// Cast a ray and get all hits.
    /// </summary>
    /// <returns>Returns the amount of hits written to results</returns>
    public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
        => ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);

    /// <summary>
    /// Cast a ray and get the closest hit.
    /// </summary>
    public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter = default)
        => ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);

    /// <summary>
    /// Collect all sub shapes that collide with point.
    /// Returns the amount of hits written to results
    /// </summary>
    public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator, Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
        => ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);

    /// <summary>
    /// Collide soft body vertices with this shape.
    /// </summary>
    public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex)
        => ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);

    /// <summary>
    /// Initializes a context object to be used for GetTrianglesNext calls.
    /// </summary>
    public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale)
        => ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);

    /// <summary>
    /// Get the next batch of triangles, using a context initialized by GetTrianglesStart.
    /// </summary>
    /// <returns>The number of triangles written, 0 if there are no more triangles to process</returns>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default)
        => ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);

    /// <summary> Get statistics </summary>
    public Shape.Stats GetStats() => ((Shape)this).GetStats();

    /// <summary>Calculate volume of this shape (m^3, ignoring scale)</summary>
    public float GetVolume() => ((Shape)this).GetVolume();

    /// <summary> Register this shape. </summary>
    public static void Register() => Jolt.PInvoke.SoftBodyShape_Register();

    /// <summary> Increment the reference count by one. </summary>
    public void AddRef() => ((Shape)this).AddRef();

    /// <summary> Decrement the reference count by one.
    /// Destruct when the ref count hits zero.</summary>
    public void Release() => ((Shape)this).Release();

    /// <summary> Get the current reference count. </summary>
    public uint GetRefCount() => ((Shape)this).GetRefCount();

    /// <summary> Tells the compiler how to convert it to the base type.</summary>
    public static implicit operator Shape(SoftBodyShape value) => Unsafe.BitCast<SoftBodyShape, Shape>(value);

    /// <summary>
    /// Releases the resources of the interop handle.
    /// </summary>
    /// <remarks>
    /// Because the instances are just a view over a disposable non garbage collected resource,
    /// if not deallocated, the allocated backing memory will leak.
    /// </remarks>
    public void Dispose()
    {
        // A default-constructed handle wraps a zero pointer, so Dispose on it must not reach the
        // native side; the early return makes disposing a null handle a no-op instead of a call
        // through a zero pointer.
        if (IsNull())
            return;

        // Dispose does not free the shape directly but drops one reference, so the native object
        // is destroyed only when the count reaches zero. Each AddRef therefore needs its own
        // matching Release or Dispose, and calling Dispose twice on copies of the same handle
        // releases twice, because this readonly struct cannot clear its own pointer.
        Release();
    }

    /// <summary>Get type of the shape.</summary>
    public ShapeType GetShapeType() => ((Shape)this).GetShapeType();

    /// <summary>Get sub type of the shape.</summary>
    public ShapeSubType GetSubType() => ((Shape)this).GetSubType();

    /// <summary> Get the user data value that can be used freely by the application </summary>
    public ulong GetUserData() => ((Shape)this).GetUserData();

    /// <summary> Set the user data value that can be used freely by the application </summary>
    public void SetUserData(ulong userData) => ((Shape)this).SetUserData(userData);

    /// <summary>
    /// Get the world space bounds of this shape, including any convex radius.
    /// </summary>
    public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale)
        => ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);

    /// <summary>See description on the function returning an AABox</summary>
    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
        => ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);

    /// <summary>
    /// Get the leaf shape for a particular sub shape ID.
    /// </summary>
    public Shape GetLeafShape(uint subShapeID, out uint remainder)
        => ((Shape)this).GetLeafShape(subShapeID, out remainder);

    /// <summary>
    /// Returns the user data of the sub shape with ID subShapeID.
    /// </summary>
    public ulong GetSubShapeUserData(uint subShapeID)
        => ((Shape)this).GetSubShapeUserData(subShapeID);

    /// <summary> Get the transformed shape of a particular sub shape. </summary>
    public TransformedShape GetSubShapeTransformedShape(uint subShapeID, float3 positionCOM, floatQuat rotation, float3 scale, out uint remainder)
        => ((Shape)this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);

    /// <summary> Debug helper function to draw the results of the GetSupport function </summary>
    public void DrawGetSupportFunction(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool drawSupportDirection)
        => ((Shape)this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);

    /// <summary>
    /// Debug helper function to draw the results of GetSupportingFace.
    /// </summary>
    public void DrawGetSupportingFace(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale)
        => ((Shape)this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);

    /// <summary>
    /// Collect all leaf transformed shapes that fall inside an AABB.
    /// </summary>
    /// <returns>Handle array with allocated transformed shapes.</returns>
    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, float3 positionCOM, floatQuat rotation, float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter)
        => ((Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);

    /// <summary>
    /// Get the leaves of this shape as transformed shapes.
    /// </summary>
    /// <returns>Handle array with allocated transformed shapes.</returns>
    public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform)
        => ((Shape)this).TransformShape(in centerOfMassTransform);

    /// <summary>
    /// Scale this shape.
    /// </summary>
    public Shape ScaleShape(float3 scale)
        => ((Shape)this).ScaleShape(scale);

    /// <summary> Saves the state of this object in binary form to stream. </summary>
    public void SaveBinaryState(StreamOut stream)
        => ((Shape)this).SaveBinaryState(stream);

    /// <summary> Store material state </summary>
    public NativeArray<PhysicsMaterial> SaveMaterialState()
        => ((Shape)this).SaveMaterialState();

    /// <summary> Restore material state </summary>
    public void RestoreMaterialState(ReadOnlySpan<PhysicsMaterial> materials)
        => ((Shape)this).RestoreMaterialState(materials);

    /// <summary> Store sub shape state </summary>
    public NativeArray<Shape> SaveSubShapeState()
        => ((Shape)this).SaveSubShapeState();

    /// <summary> Restore sub shape state. </summary>
    public void RestoreSubShapeState(ReadOnlySpan<Shape> subShapes)
        => ((Shape)this).RestoreSubShapeState(subShapes);

    /// <summary>
    /// Save this shape, recursing to child shapes.
    /// </summary>
    public void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap)
        => ((Shape)this).SaveWithChildren(stream, shapeMap, materialMap);

    /// <summary> Check if shape can be scaled using a certain scale vector </summary>
    public bool IsValidScale(float3 scale)
        => ((Shape)this).IsValidScale(scale);

    /// <summary> Make scale vector valid for this shape. </summary>
    public float3 MakeScaleValid(float3 scale)
        => ((Shape)this).MakeScaleValid(scale);

    /// <summary>
    /// Gets the native pointer.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Whether or not the pointer the interop instance is wrapping is null.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Casts a native pointer to its managed interop handle counterpart.
    /// </summary>
    public static unsafe implicit operator SoftBodyShape(void* ptr) => new() { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// Native handle value.
    /// </summary>
    public record struct Handle(nint Value);
}
