/*
 * Wraps a reference-counted native convex hull shape as a pointer-sized handle. Most instance
 * methods reinterpret the handle as Shape or ConvexShape through the implicit BitCast conversions
 * and call those types' methods on the same native pointer. Hull-specific queries for planes,
 * points, faces and convex radius call native entry points directly, turning a zero success flag
 * into ArgumentOutOfRangeException. Lifetime follows AddRef, Release and Dispose, and each Dispose
 * on a non-null handle drops one reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[InteropHandle<ConvexHullShape.Handle>]
[NativeMarshalling(typeof(InteropHandleMarshaller<ConvexHullShape, ConvexHullShape.Handle>))]
public readonly partial struct ConvexHullShape : IDisposable, IInteropHandle<ConvexHullShape.Handle, ConvexHullShape>, INullable
{
    /// <summary>
    /// Create a default convex hull shape.
    /// </summary>
    public static ConvexHullShape Create()
    {
        return Jolt.PInvoke.ConvexHullShape_Create();
    }
    
    /// <summary>
    /// Create a convex hull shape from settings.
    /// </summary>
    public static ConvexHullShape Create(ConvexHullShapeSettings settings)
    {
        // This native create signals failure with a null handle rather than an exception; the
        // parameterless Create above has no such check.
        var result = Jolt.PInvoke.ConvexHullShape_Create_2(settings);
    
        if (result.IsNull())
        {
            // The exception is built from the error last recorded on the native side, so this
            // overload never returns a null handle.
            throw JoltException.FromLastError();
        }
    
        return result;
    }

    public float3 GetCenterOfMass()
    {
        // Like most forwarders below, this casts through the implicit operator to Shape, which
        // copies the pointer bits unchanged, so the base Shape method runs against this same
        // native object.
        return ((Shape)this).GetCenterOfMass();
    }

    public AABox GetLocalBounds()
    {
        return ((Shape)this).GetLocalBounds();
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

    /// <summary>
    /// vertices is an out parameter filled by Shape.GetSupportingFace, and centerOfMassTransform
    /// goes by in to avoid copying the 4x4 matrix.
    /// </summary>
    public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
    {
        ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
    }

    /// <summary>
    /// All three results come back through out parameters. baseOffset is the last argument, after
    /// the outputs, matching the Shape signature this forwards to.
    /// </summary>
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

    public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
    {
        ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
    }

    public void DrawShrunkShape(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale)
    {
        // Calls native code directly instead of going through Shape, unlike Draw above.
        Jolt.PInvoke.ConvexHullShape_DrawShrunkShape(this, renderer, in centerOfMassTransform, scale);
    }

    public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
    {
        return ((Shape)this).CastRay(in ray, subShapeIDCreator, ref hit);
    }

    /// <summary>
    /// The caller sizes results, and both the returned count and totalHits come from Shape.CastRay.
    /// shapeFilter is default(ShapeFilter) when omitted.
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

    public void CollideSoftBodyVertices(
        in float4x4 centerOfMassTransform,
        float3 scale,
        CollideSoftBodyVertexIterator vertices,
        uint numVertices,
        int collidingShapeIndex)
    {
        ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);
    }

    public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale)
    {
        ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
    }

    /// <summary>
    /// context is shared by ref with GetTrianglesStart, so any state set there carries into each
    /// call here. materials is default(Ptr&lt;PhysicsMaterial&gt;) when omitted.
    /// </summary>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ptr<float3> triangleVertices, [Fixed(16)] Ptr<PhysicsMaterial> materials = default)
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

    public float GetConvexRadius()
    {
        // A hull-specific query with no Shape counterpart, so it calls native code directly.
        return Jolt.PInvoke.ConvexHullShape_GetConvexRadius(this);
    }

    [return: Fixed(48)]
    public ReadOnlySpan<Plane> GetPlanes()
    {
        // The native call fills in a data pointer and a count that describe the plane array.
        Jolt.PInvoke.ConvexHullShape_GetPlanes(this, out var result);

        unsafe
        {
            // The span views native memory at result.Data without copying it. checked throws
            // OverflowException if the count exceeds int.MaxValue, rather than producing a
            // negative length.
            return new((void*)result.Data, checked((int)result.Count));
        }
    }

    public uint GetNumPoints()
    {
        return Jolt.PInvoke.ConvexHullShape_GetNumPoints(this);
    }

    public float3 GetPoint(uint index)
    {
        // Any zero wasSuccessful becomes an ArgumentOutOfRangeException carrying the index, so
        // result is returned only when the native side reports success.
        var result = Jolt.PInvoke.ConvexHullShape_GetPoint(this, index, out var wasSuccessful);

        if (wasSuccessful == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(index), index, "Expected an index below the number of points.");
        }

        return result;
    }

    public uint GetNumFaces()
    {
        return Jolt.PInvoke.ConvexHullShape_GetNumFaces(this);
    }

    public uint GetNumVerticesInFace(uint faceIndex)
    {
        // Uses the same success-flag pattern as GetPoint, applied to faceIndex. The exception
        // message expects indices below GetNumFaces().
        var result = Jolt.PInvoke.ConvexHullShape_GetNumVerticesInFace(this, faceIndex, out var wasSuccessful);

        if (wasSuccessful == 0)
        {
            throw new ArgumentOutOfRangeException(nameof(faceIndex), faceIndex, "Expected an index below the number of faces.");
        }

        return result;
    }

    public uint GetFaceVertices(uint faceIndex, Span<uint> vertices)
    {
        unsafe
        {
            fixed (uint* verticesPtr = &vertices.GetPinnableReference())
            {
                // vertices.Length is passed as the buffer capacity, and an empty span pins to a
                // null pointer with capacity 0. The flag is checked while still inside fixed, and
                // result is returned exactly as the native side gave it.
                var result = Jolt.PInvoke.ConvexHullShape_GetFaceVertices(this, faceIndex, unchecked((uint)vertices.Length), verticesPtr, out var wasSuccessful);

                if (wasSuccessful == 0)
                {
                    throw new ArgumentOutOfRangeException(nameof(faceIndex), faceIndex, "Expected an index below the number of faces.");
                }

                return result;
            }
        }
    }

    public static void Register()
    {
        Jolt.PInvoke.ConvexHullShape_Register();
    }

    public static int GetMaxPointsInHull()
    {
        return Jolt.PInvoke.ConvexHullShape_GetMaxPointsInHull();
    }

    public static bool GetDrawFaceOutlines()
    {
        return Jolt.PInvoke.ConvexHullShape_GetDrawFaceOutlines();
    }

    /// <summary>
    /// Static, so this changes a setting shared by all callers rather than one shape.
    /// </summary>
    public static void SetDrawFaceOutlines(bool value)
    {
        Jolt.PInvoke.ConvexHullShape_SetDrawFaceOutlines(value);
    }

    /// <summary>
    /// AddRef, Release and GetRefCount forward to Shape. Each AddRef must be balanced by exactly
    /// one Release or Dispose on some copy of this handle.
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

    public static implicit operator ConvexShape(ConvexHullShape value)
    {
        // Unsafe.BitCast reinterprets the handle bits, so ConvexShape must be the same size as
        // this struct or the cast throws NotSupportedException. No native call or ref-count change
        // happens here.
        return Unsafe.BitCast<ConvexHullShape, ConvexShape>(value);
    }

    public static implicit operator Shape(ConvexHullShape value)
    {
        // Performs the same reinterpretation to Shape, which every ((Shape)this) forwarder relies
        // on.
        return Unsafe.BitCast<ConvexHullShape, Shape>(value);
    }

    public void Dispose()
    {
        // A default or zero handle is skipped, so disposing default(ConvexHullShape) does nothing.
        if (IsNull())
        {
            return;
        }

        // Pointer is init-only and never cleared, so calling Dispose twice, or on two copies,
        // releases two references.
        Release();
    }

    public PhysicsMaterial GetMaterial()
    {
        // The material and density accessors go through ConvexShape rather than Shape, using the
        // other implicit conversion.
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

    public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale)
    {
        return ((Shape)this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    }

    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
    {
        // This overload takes a double-precision transform; both overloads return a float AABox.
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

    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, float3 positionCOM, floatQuat rotation, float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter)
    {
        // Returns the NativeHandleArray built by Shape, with box, position, rotation and scale
        // passed through unchanged.
        return ((Shape)this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);
    }

    public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform)
    {
        return ((Shape)this).TransformShape(in centerOfMassTransform);
    }

    public Shape ScaleShape(float3 scale)
    {
        // Returns the Shape that Shape.ScaleShape produces; it is not converted back to
        // ConvexHullShape.
        return ((Shape)this).ScaleShape(scale);
    }

    public NativeArray<PhysicsMaterial> SaveMaterialState()
    {
        // SaveMaterialState and SaveSubShapeState return native arrays, and the matching Restore
        // methods take spans of the same element types.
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

    public bool IsValidScale(float3 scale)
    {
        // IsValidScale and MakeScaleValid both defer to Shape's scale rules.
        return ((Shape)this).IsValidScale(scale);
    }

    public float3 MakeScaleValid(float3 scale)
    {
        return ((Shape)this).MakeScaleValid(scale);
    }

    /// <summary>
    /// 32 bytes in total. Position takes 16 bytes at offset 0 (the fourth float unused), NumFaces
    /// takes 4 at offset 16, and the three face indices take 12 at offset 20, so 16 + 4 + 12 = 32.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct Point
    {
        /// <summary>
        /// Position of point (x, y, z, unused).
        /// </summary>
        [FieldOffset(0)]
        public float3 Position;

        /// <summary>
        /// Number of faces attached to this point.
        /// </summary>
        [FieldOffset(16)]
        public int NumFaces;

        /// <summary>
        /// The index of 3 faces.
        /// </summary>
        [FieldOffset(20)]
        public int_3 Faces;
    }

    /// <summary>
    /// 4 bytes made of two ushorts, so FirstVertex and NumVertices can each be at most 65535.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct Face
    {
        /// <summary>
        /// First vertex of this face (index into mVertex).
        /// </summary>
        [FieldOffset(0)]
        public ushort FirstVertex;

        /// <summary>
        /// Number of vertices in this face.
        /// </summary>
        [FieldOffset(2)]
        public ushort NumVertices;
    }

    /// <summary>
    /// Holds the raw native pointer. As a record struct it has value equality, so two handles are
    /// equal when their addresses match.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// required means object initializers must set Pointer, but default(ConvexHullShape) still
    /// exists with Pointer.Value == 0.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Only a zero address counts as null, so a released but nonzero pointer still reports false.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps any raw pointer without checking it; a null pointer yields a handle for which IsNull
    /// is true.
    /// </summary>
    public static unsafe implicit operator ConvexHullShape(void* ptr) => new ConvexHullShape { Pointer = new Handle((nint)ptr) };
}
