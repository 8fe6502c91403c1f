using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

/// <summary>
/// A height field shape. Cannot be used as a dynamic object.
/// </summary>
[InteropHandle<Handle>]
[NativeMarshalling(typeof(InteropHandleMarshaller<HeightFieldShape, HeightFieldShape.Handle>))]
public readonly partial struct HeightFieldShape : IInteropHandle<HeightFieldShape.Handle, HeightFieldShape>, INullable
{
    /// <summary>
    /// Create an empty height field.
    /// </summary>
    public static HeightFieldShape Create() => PInvoke.HeightFieldShape_Create();

    /// <summary>
    /// Creates a height field shape.
    /// </summary>
    /// <param name="settings"></param>
    public static HeightFieldShape Create(HeightFieldShapeSettings settings)
    {
        // The settings are passed by handle, so the caller keeps ownership of them and they stay
        // usable after this call.
        var isOk = PInvoke.HeightFieldShape_Create_2(settings);

        // A null handle is the only failure signal from the native create; without this check a
        // failed build would come back as an empty shape instead of an error.
        if (isOk.IsNull())
            throw JoltException.FromLastError();

        // The same handle is returned unchanged, so a non-null result always refers to a built
        // shape.
        return isOk;
    }

    /// <summary>
    /// Creates a copy of this height field shape.
    /// </summary>
    public HeightFieldShape Clone() => PInvoke.HeightFieldShape_Clone(this);

    /// <summary>
    /// This and the other calls cast to Shape and forward to the shared shape operations; the cast
    /// reinterprets the handle bits, so no copy or new native object is involved.
    /// </summary>
    public bool MustBeStatic() => ((Shape)this).MustBeStatic();

    /// <summary>
    /// The number of height samples on each axis.
    /// </summary>
    public uint GetSampleCount() => PInvoke.HeightFieldShape_GetSampleCount(this);

    /// <summary>
    /// Width/height of a square block of samples.
    /// </summary>
    public uint GetBlockSize() => PInvoke.HeightFieldShape_GetBlockSize(this);

    /// <summary>
    /// Register shape functions with the registry.
    /// </summary>
    public static void Register() => PInvoke.HeightFieldShape_Register();

    /// <summary>
    /// Debug rendering
    /// </summary>
    public static bool GetDrawTriangleOutlines() => PInvoke.HeightFieldShape_GetDrawTriangleOutlines();
    /// <summary>
    /// This is a static setting, so it changes outline drawing for every height field shape rather
    /// than for this instance.
    /// </summary>
    public static void SetDrawTriangleOutlines(bool value) => PInvoke.HeightFieldShape_SetDrawTriangleOutlines(value);

    /// <summary>
    /// Bounds are in the shape's local space, so a body transform must still be applied to get
    /// world bounds.
    /// </summary>
    public AABox GetLocalBounds() => ((Shape)this).GetLocalBounds();

    public uint GetSubShapeIDBitsRecursive() => ((Shape)this).GetSubShapeIDBitsRecursive();

    public float GetInnerRadius() => ((Shape)this).GetInnerRadius();

    public MassProperties GetMassProperties() => ((Shape)this).GetMassProperties();

    /// <summary>
    /// This overload takes a sub shape ID, while the (x, y) overload below takes sample
    /// coordinates; both are uint, so mixing them up still compiles.
    /// </summary>
    public PhysicsMaterial GetMaterial(uint subShapeID) => ((Shape)this).GetMaterial(subShapeID);

    /// <summary>
    /// Get the material of sample (x, y).
    /// </summary>
    public PhysicsMaterial GetMaterial(uint x, uint y) => PInvoke.HeightFieldShape_GetMaterial(this, x, y);

    /// <summary>
    /// localSurfacePosition is in the shape's local space, to match the subShapeID it is read with.
    /// </summary>
    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition) => ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);

    /// <summary>
    /// The face vertices are written to the out buffer, and the count is limited by the fixed size
    /// of StaticArrayVec3_32.
    /// </summary>
    public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices) => ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);

    public void GetSubmergedVolume(in float4x4 centerOfMassTransform, float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy, float3 baseOffset) => ((Shape)this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);

    public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe) => ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);

    /// <summary>
    /// hit is passed by ref because the base shape compares against and updates the hit already
    /// held in it.
    /// </summary>
    public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit) => ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);

    /// <summary>
    /// At most results.Length hits are written and the return value is how many were stored;
    /// totalHits can be larger when the span is too small.
    /// </summary>
    public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default) => ((Shape)this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);

    /// <summary>
    /// With a default ShapeFilter no sub shapes are filtered out.
    /// </summary>
    public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter = default) => ((Shape)this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);

    /// <summary>
    /// As with the multi-hit ray cast, results is filled only up to its length, and totalHits
    /// reports every hit found.
    /// </summary>
    public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator, Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default) => ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);

    public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex) => ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);

    /// <summary>
    /// GetTrianglesStart fills context, which must then be passed by ref to every later
    /// GetTrianglesNext call.
    /// </summary>
    public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale) => ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);

    /// <summary>
    /// triangleVertices needs room for three float3 per requested triangle; materials may be left
    /// default to skip material output.
    /// </summary>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default) => ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);

    /// <summary>
    /// Determine position of sample (x, y).
    /// </summary>
    public float3 GetPosition(uint x, uint y) => PInvoke.HeightFieldShape_GetPosition(this, x, y);

    /// <summary>
    /// Determine if sample at (x, y) is a hole (triangle in the shape will be missing).
    /// </summary>
    public bool IsNoCollision(uint x, uint y) => PInvoke.HeightFieldShape_IsNoCollision(this, x, y);

    /// <summary>
    /// Vertically project a point (localPosition) onto the surface of the height field (returns false if there is no terrain or if projecting onto an invisible triangle).
    /// </summary>
    public bool ProjectOntoSurface(float3 localPosition, out float3 surfacePosition, out uint subShapeID) => PInvoke.HeightFieldShape_ProjectOntoSurface(this, localPosition, out surfacePosition, out subShapeID);

    /// <summary>
    /// Convert a sub shape ID to an (x, y) coordinate and triangle index.
    /// </summary>
    public void GetSubShapeCoordinates(uint subShapeID, out uint x, out uint y, out uint triangleIndex) => PInvoke.HeightFieldShape_GetSubShapeCoordinates(this, subShapeID, out x, out y, out triangleIndex);

    /// <summary>
    /// Get the minimum value of heights within the shape (units is local space).
    /// </summary>
    public float GetMinHeightValue() => PInvoke.HeightFieldShape_GetMinHeightValue(this);

    /// <summary>
    /// Get the maximum value of heights within the shape (units is local space).
    /// </summary>
    public float GetMaxHeightValue() => PInvoke.HeightFieldShape_GetMaxHeightValue(this);

    /// <summary>
    /// Get the heights of a block of samples.
    /// </summary>
    public unsafe void GetHeights(uint x, uint y, uint sizeX, uint sizeY, Ptr<float> heights, long heightsStride) => PInvoke.HeightFieldShape_GetHeights(this, x, y, sizeX, sizeY, heights, heightsStride);

    /// <summary>
    /// Set the heights of a block of samples.
    /// </summary>
    public unsafe void SetHeights(uint x, uint y, uint sizeX, uint sizeY, Ptr<float> heights, long heightsStride, TempAllocator allocator, float activeEdgeCosThresholdAngle = 0.996195f) => PInvoke.HeightFieldShape_SetHeights(this, x, y, sizeX, sizeY, heights, heightsStride, allocator, activeEdgeCosThresholdAngle);

    /// <summary>
    /// Get the materials in use by the height field.
    /// </summary>
    public NativeArray<PhysicsMaterial> GetMaterialList() => new NativeArray<PhysicsMaterial>(PInvoke.HeightFieldShape_GetMaterialList(this));

    /// <summary>
    /// Get the material indices of a block of samples.
    /// </summary>
    public unsafe void GetMaterials(uint x, uint y, uint sizeX, uint sizeY, Ptr<byte> materials, long materialsStride) => PInvoke.HeightFieldShape_GetMaterials(this, x, y, sizeX, sizeY, materials, materialsStride);

    /// <summary>
    /// Set the materials of a block of samples.
    /// </summary>
    public unsafe bool SetMaterials(uint x, uint y, uint sizeX, uint sizeY, Ptr<byte> materials, long materialsStride, ReadOnlySpan<PhysicsMaterial> materialList, TempAllocator allocator)
    {
        // The span is pinned only for the call, so the native side gets a stable pointer plus its
        // length. An empty span gives a length of zero.
        fixed (PhysicsMaterial* materialListPtr = materialList)
            return PInvoke.HeightFieldShape_SetMaterials(this, x, y, sizeX, sizeY, materials, materialsStride, materialListPtr, (nuint)materialList.Length, allocator);
    }

    /// <summary>
    /// Save state of this shape in binary form to the stream.
    /// </summary>
    public void SaveBinaryState(StreamOut stream) => ((Shape)this).SaveBinaryState(stream);

    /// <summary>
    /// Get information about all materials.
    /// </summary>
    public NativeArray<PhysicsMaterial> SaveMaterialState() => ((Shape)this).SaveMaterialState();

    /// <summary>
    /// Restore the state of materials.
    /// </summary>
    public void RestoreMaterialState(ReadOnlySpan<PhysicsMaterial> materials) => ((Shape)this).RestoreMaterialState(materials);

    /// <summary>
    /// Get stats for this shape.
    /// </summary>
    public Shape.Stats GetStats() => ((Shape)this).GetStats();

    /// <summary>
    /// Get the volume of the shape.
    /// </summary>
    public float GetVolume() => ((Shape)this).GetVolume();

    /// <summary>
    /// A fixed size block of the height field, contains a pre-calculated min/max height range (relative to the offset).
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 2 * sizeof(ushort) * 4)]
    public struct RangeBlock
    {
        /// <summary>
        /// Min takes the first four ushorts (8 bytes), at offset 0.
        /// </summary>
        [FieldOffset(0 * sizeof(ushort) * 4)]
        public ushort_4 Min;

        /// <summary>
        /// Max starts at offset 8 so it follows Min directly. That makes the struct 16 bytes, the
        /// Size given in the layout.
        /// </summary>
        [FieldOffset(1 * sizeof(ushort) * 4)]
        public ushort_4 Max;
    }

    /// <summary>
    /// BitCast needs both structs to have the same size, which holds because each wraps a single
    /// handle. No native reference is added or dropped.
    /// </summary>
    public static implicit operator Shape(HeightFieldShape value) => Unsafe.BitCast<HeightFieldShape, Shape>(value);

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator HeightFieldShape(void* ptr) => new HeightFieldShape { Pointer = new Handle((nint)ptr) };
}
