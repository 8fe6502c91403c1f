/*
 * Wraps a native Jolt shape pointer in a value-type handle and forwards each operation to its
 * matching PInvoke entry point, with the wrapper itself marshalled through
 * InteropHandleMarshaller. All shape state lives on the native side, and every copy of this struct
 * holds the same pointer, so lifetime is handled through AddRef, Release and Dispose. Span-based
 * queries pin the caller's buffer and clamp the reported hit count to the buffer length.
 * ScaleShape and both Restore methods turn a null native result into a JoltException built from
 * the last native error. Triangle extraction needs GetTrianglesStart and then repeated
 * GetTrianglesNext calls on one shared context.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

using PInvoke = Ellatix.JoltApi.Jolt.PInvoke;

/// <summary>
/// Shape as used by the system. This constrains the shape and contains non-transient data like center of mass.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<Shape, Shape.Handle>))]
public readonly struct Shape : IDisposable, IInteropHandle<Shape.Handle, Shape>, INullable
{
    /// <summary>
    /// Opaque scratch space that GetTrianglesStart fills and GetTrianglesNext advances. The
    /// 4288-byte explicit size must match what the native side writes. The struct is passed by ref,
    /// so the iteration state lives in the caller's own storage between calls.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 4288)]
    public struct GetTrianglesContext
    {
        /// <summary>
        /// One fixed byte block spans the whole struct, and managed code never reads it.
        /// </summary>
        [FieldOffset(0)]
        public byte_4288 Data;
    }
    
    /// <summary>
    /// Mirrors the native statistics layout: a size_t at offset 0, an unsigned int at offset 8, and
    /// padding up to 16 bytes, so GetStats can copy the struct straight out.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct Stats
    {
        /// <summary>
        /// Size in bytes of this shape (includes shape specific data and shape specific scaled versions of this shape)
        /// </summary>
        [FieldOffset(0)]
        public nuint SizeBytes; // size_t

        /// <summary>
        /// Fixed at 8, directly after the 8-byte slot reserved for SizeBytes.
        /// </summary>
        [FieldOffset(8)]
        public uint NumTriangles; // unsigned int
    }
    public ShapeType GetShapeType()
    {
        return PInvoke.Shape_GetShapeType(this);
    }

    public ShapeSubType GetSubType()
    {
        return PInvoke.Shape_GetSubType(this);
    }

    /// <summary>
    /// User data is one 64-bit value stored on the native shape, so every copy of this wrapper sees
    /// a value set through any other copy.
    /// </summary>
    public ulong GetUserData()
    {
        return PInvoke.Shape_GetUserData(this);
    }

    public void SetUserData(ulong userData)
    {
        PInvoke.Shape_SetUserData(this, userData);
    }

    public bool MustBeStatic()
    {
        return PInvoke.Shape_MustBeStatic(this);
    }

    public float3 GetCenterOfMass()
    {
        return PInvoke.Shape_GetCenterOfMass(this);
    }

    public AABox GetLocalBounds()
    {
        return PInvoke.Shape_GetLocalBounds(this);
    }

    public uint GetSubShapeIDBitsRecursive()
    {
        return PInvoke.Shape_GetSubShapeIDBitsRecursive(this);
    }

    /// <summary>
    /// The matrix is taken by in reference to avoid copying it. This single-precision overload maps
    /// to Shape_GetWorldSpaceBounds, and the double-precision overload maps to
    /// Shape_GetWorldSpaceBounds_2.
    /// </summary>
    public AABox GetWorldSpaceBounds(in float4x4 centerOfMassTransform, float3 scale)
    {
        return PInvoke.Shape_GetWorldSpaceBounds(this, in centerOfMassTransform, scale);
    }
    
    public AABox GetWorldSpaceBounds(in double4x4 centerOfMassTransform, float3 scale)
    {
        return PInvoke.Shape_GetWorldSpaceBounds_2(this, in centerOfMassTransform, scale);
    }

    public float GetInnerRadius()
    {
        return PInvoke.Shape_GetInnerRadius(this);
    }

    public MassProperties GetMassProperties()
    {
        return PInvoke.Shape_GetMassProperties(this);
    }

    /// <summary>
    /// The returned wrapper is the leaf that subShapeID leads to, and remainder receives the ID
    /// bits not consumed in reaching it. Unlike ScaleShape, no null check is made here.
    /// </summary>
    public Shape GetLeafShape(uint subShapeID, out uint remainder)
    {
        return PInvoke.Shape_GetLeafShape(this, subShapeID, out remainder);
    }

    public PhysicsMaterial GetMaterial(uint subShapeID)
    {
        return PInvoke.Shape_GetMaterial(this, subShapeID);
    }

    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition)
    {
        return PInvoke.Shape_GetSurfaceNormal(this, subShapeID, localSurfacePosition);
    }

    public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
    {
        PInvoke.Shape_GetSupportingFace(this, subShapeID, direction, scale, in centerOfMassTransform, out vertices);
    }

    public ulong GetSubShapeUserData(uint subShapeID)
    {
        return PInvoke.Shape_GetSubShapeUserData(this, subShapeID);
    }

    public TransformedShape GetSubShapeTransformedShape(uint subShapeID, float3 positionCOM, floatQuat rotation, float3 scale, out uint remainder)
    {
        return PInvoke.Shape_GetSubShapeTransformedShape(this, subShapeID, positionCOM, rotation, scale, out remainder);
    }

    /// <summary>
    /// Three results come back through out parameters. baseOffset is an input even though it sits
    /// last.
    /// </summary>
    public void GetSubmergedVolume(in float4x4 centerOfMassTransform, float3 scale, in Plane surface, out float totalVolume, out float submergedVolume, out float3 centerOfBuoyancy, float3 baseOffset)
    {
        PInvoke.Shape_GetSubmergedVolume(this, in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);
    }

    public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
    {
        PInvoke.Shape_Draw(this, renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
    }

    public void DrawGetSupportFunction(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool drawSupportDirection)
    {
        PInvoke.Shape_DrawGetSupportFunction(this, renderer, in centerOfMassTransform, scale, color, drawSupportDirection);
    }

    public void DrawGetSupportingFace(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale)
    {
        PInvoke.Shape_DrawGetSupportingFace(this, renderer, in centerOfMassTransform, scale);
    }

    /// <summary>
    /// hit is passed by ref, so its incoming contents reach the native side. The bool is returned
    /// directly from the native call.
    /// </summary>
    public bool CastRay(in RayCast ray, SubShapeIDCreator subShapeIDCreator, ref RayCastResult hit)
    {
        return PInvoke.Shape_CastRay(this, in ray, subShapeIDCreator, ref hit);
    }

    /// <summary>
    /// Native code writes up to results.Length hits into the pinned span, but totalHits counts
    /// every hit it found, and the return value is the number actually stored. For example, a
    /// 4-element span with 7 hits gives totalHits 7 and returns 4. An empty span pins as a null
    /// pointer with capacity 0 and returns 0.
    /// </summary>
    public uint CastRay(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, Span<RayCastResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        unsafe
        {
            // Pinning stops the span's memory from moving while native code writes into it.
            fixed (RayCastResult* results_ptr = &results.GetPinnableReference())
            {
                totalHits = PInvoke.Shape_CastRay_2(this, in ray, rayCastSettings, subShapeIDCreator, results_ptr, (uint)results.Length, shapeFilter);
                return Math.Min(totalHits, (uint)results.Length);
            }
        }
    }

    public bool CastRayClosest(in RayCast ray, RayCastSettings rayCastSettings, SubShapeIDCreator subShapeIDCreator, out RayCastResult result, ShapeFilter shapeFilter = default)
    {
        // The native call returns a number, and any nonzero value counts as a hit.
        return PInvoke.Shape_CastRayClosest(this, in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter) != 0;
    }

    /// <summary>
    /// Same capacity rule as the span CastRay overload: only the first Math.Min(totalHits,
    /// results.Length) entries of results are filled.
    /// </summary>
    public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator, Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        unsafe
        {
            fixed (CollidePointResult* results_ptr = &results.GetPinnableReference())
            {
                totalHits = PInvoke.Shape_CollidePoint(this, point, subShapeIDCreator, results_ptr, (uint)results.Length, shapeFilter);
                return Math.Min(totalHits, (uint)results.Length);
            }
        }
    }

    public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex)
    {
        PInvoke.Shape_CollideSoftBodyVertices(this, in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);
    }

    /// <summary>
    /// The native list of transformed shapes is handed to NativeHandleArray, which the caller then
    /// holds.
    /// </summary>
    public NativeHandleArray<TransformedShape> CollectTransformedShapes(in AABox box, float3 positionCOM, floatQuat rotation, float3 scale, SubShapeIDCreator subShapeIDCreator, ShapeFilter shapeFilter)
    {
        return new NativeHandleArray<TransformedShape>(PInvoke.Shape_CollectTransformedShapes(this, in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter));
    }

    public NativeHandleArray<TransformedShape> TransformShape(in float4x4 centerOfMassTransform)
    {
        return new NativeHandleArray<TransformedShape>(PInvoke.Shape_TransformShape(this, in centerOfMassTransform));
    }

    /// <summary>
    /// A null native result means scaling failed. It is raised as a JoltException from the last
    /// native error rather than returned as a null wrapper.
    /// </summary>
    public Shape ScaleShape(float3 scale)
    {
        var result = PInvoke.Shape_ScaleShape(this, scale);
        if (result.IsNull()) throw JoltException.FromLastError();
        return result;
    }

    /// <summary>
    /// Must run before GetTrianglesNext with the same context. The box, position, rotation and
    /// scale set here apply to the whole iteration.
    /// </summary>
    public void GetTrianglesStart(ref GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale)
    {
        PInvoke.Shape_GetTrianglesStart(this, ref context, in box, positionCOM, rotation, scale);
    }

    /// <summary>
    /// Call repeatedly with the context from GetTrianglesStart. Each call writes triangles into
    /// triangleVertices, three vertices per triangle in the native API, and returns how many it
    /// wrote, with 0 marking the end. maxTrianglesRequested must not be below
    /// GetGetTrianglesMinTrianglesRequested.
    /// </summary>
    public int GetTrianglesNext(ref GetTrianglesContext context, int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default)
    {
        unsafe
        {
            return PInvoke.Shape_GetTrianglesNext(this, ref context, maxTrianglesRequested,
                (float3*)triangleVertices, (PhysicsMaterial*)materials);
        }
    }

    public void SaveBinaryState(StreamOut stream)
    {
        PInvoke.Shape_SaveBinaryState(this, stream);
    }

    /// <summary>
    /// Static because it builds a new shape from the stream. A null result throws JoltException
    /// from the last native error.
    /// </summary>
    public static Shape RestoreFromBinaryState(StreamIn stream)
    {
        var result = PInvoke.Shape_RestoreFromBinaryState(stream);
        if (result.IsNull()) throw JoltException.FromLastError();
        return result;
    }

    /// <summary>
    /// Pairs with RestoreMaterialState: the native side hands back its material list, which is
    /// wrapped in a NativeArray for the caller.
    /// </summary>
    public NativeArray<PhysicsMaterial> SaveMaterialState()
    {
        PInvoke.Shape_SaveMaterialState(this, out var materials);
        return new NativeArray<PhysicsMaterial>(materials);
    }

    /// <summary>
    /// Pins the span and passes its length, so the native side reads exactly materials.Length
    /// entries.
    /// </summary>
    public void RestoreMaterialState(ReadOnlySpan<PhysicsMaterial> materials)
    {
        unsafe
        {
            fixed (PhysicsMaterial* materials_ptr = &materials.GetPinnableReference())
            {
                PInvoke.Shape_RestoreMaterialState(this, materials_ptr, (uint)materials.Length);
            }
        }
    }

    /// <summary>
    /// Pairs with RestoreSubShapeState in the same way SaveMaterialState pairs with
    /// RestoreMaterialState.
    /// </summary>
    public NativeArray<Shape> SaveSubShapeState()
    {
        PInvoke.Shape_SaveSubShapeState(this, out var subShapes);
        return new NativeArray<Shape>(subShapes);
    }

    public void RestoreSubShapeState(ReadOnlySpan<Shape> subShapes)
    {
        unsafe
        {
            fixed (Shape* subShapes_ptr = &subShapes.GetPinnableReference())
            {
                PInvoke.Shape_RestoreSubShapeState(this, subShapes_ptr, (uint)subShapes.Length);
            }
        }
    }

    /// <summary>
    /// Writes this shape together with its children, recording them in shapeMap and materialMap.
    /// RestoreWithChildren reads the result back using the ID-to-object maps.
    /// </summary>
    public void SaveWithChildren(StreamOut stream, ShapeToIDMap shapeMap, MaterialToIDMap materialMap)
    {
        PInvoke.Shape_SaveWithChildren(this, stream, shapeMap, materialMap);
    }

    public static Shape RestoreWithChildren(StreamIn stream, IDToShapeMap shapeMap, IDToMaterialMap materialMap)
    {
        var result = PInvoke.Shape_RestoreWithChildren(stream, shapeMap, materialMap);
        if (result.IsNull()) throw JoltException.FromLastError();
        return result;
    }

    /// <summary>
    /// Native code fills stats through an out parameter whose layout must match Stats.
    /// </summary>
    public Stats GetStats()
    {
        PInvoke.Shape_GetStats(this, out var stats);
        return stats;
    }

    public float GetVolume()
    {
        return PInvoke.Shape_GetVolume(this);
    }

    public bool IsValidScale(float3 scale)
    {
        return PInvoke.Shape_IsValidScale(this, scale);
    }

    public float3 MakeScaleValid(float3 scale)
    {
        return PInvoke.Shape_MakeScaleValid(this, scale);
    }

    /// <summary>
    /// Each As* method passes the handle to a native conversion and returns whatever wrapper comes
    /// back, with no null check on this side.
    /// </summary>
    public ConvexShape AsConvexShape()
    {
        return PInvoke.Shape_AsConvexShape(this);
    }

    public CompoundShape AsCompoundShape()
    {
        return PInvoke.Shape_AsCompoundShape(this);
    }

    public DecoratedShape AsDecoratedShape()
    {
        return PInvoke.Shape_AsDecoratedShape(this);
    }

    public SphereShape AsSphereShape()
    {
        return PInvoke.Shape_AsSphereShape(this);
    }

    public BoxShape AsBoxShape()
    {
        return PInvoke.Shape_AsBoxShape(this);
    }

    public TriangleShape AsTriangleShape()
    {
        return PInvoke.Shape_AsTriangleShape(this);
    }

    public CapsuleShape AsCapsuleShape()
    {
        return PInvoke.Shape_AsCapsuleShape(this);
    }

    public TaperedCapsuleShape AsTaperedCapsuleShape()
    {
        return PInvoke.Shape_AsTaperedCapsuleShape(this);
    }

    public CylinderShape AsCylinderShape()
    {
        return PInvoke.Shape_AsCylinderShape(this);
    }

    public TaperedCylinderShape AsTaperedCylinderShape()
    {
        return PInvoke.Shape_AsTaperedCylinderShape(this);
    }

    public ConvexHullShape AsConvexHullShape()
    {
        return PInvoke.Shape_AsConvexHullShape(this);
    }

    public StaticCompoundShape AsStaticCompoundShape()
    {
        return PInvoke.Shape_AsStaticCompoundShape(this);
    }

    public MutableCompoundShape AsMutableCompoundShape()
    {
        return PInvoke.Shape_AsMutableCompoundShape(this);
    }

    public RotatedTranslatedShape AsRotatedTranslatedShape()
    {
        return PInvoke.Shape_AsRotatedTranslatedShape(this);
    }

    public ScaledShape AsScaledShape()
    {
        return PInvoke.Shape_AsScaledShape(this);
    }

    public OffsetCenterOfMassShape AsOffsetCenterOfMassShape()
    {
        return PInvoke.Shape_AsOffsetCenterOfMassShape(this);
    }

    public MeshShape AsMeshShape()
    {
        return PInvoke.Shape_AsMeshShape(this);
    }

    public HeightFieldShape AsHeightFieldShape()
    {
        return PInvoke.Shape_AsHeightFieldShape(this);
    }

    public SoftBodyShape AsSoftBodyShape()
    {
        return PInvoke.Shape_AsSoftBodyShape(this);
    }

    public PlaneShape AsPlaneShape()
    {
        return PInvoke.Shape_AsPlaneShape(this);
    }

    public EmptyShape AsEmptyShape()
    {
        return PInvoke.Shape_AsEmptyShape(this);
    }

    /// <summary>
    /// Native lower bound for maxTrianglesRequested in GetTrianglesNext.
    /// </summary>
    public static int GetGetTrianglesMinTrianglesRequested()
    {
        return PInvoke.Shape_GetGetTrianglesMinTrianglesRequested();
    }

    /// <summary>
    /// Static because it reads a global native flag, not a per-shape setting.
    /// </summary>
    public static bool GetDrawSubmergedVolumes()
    {
        return PInvoke.Shape_GetDrawSubmergedVolumes();
    }

    public static void SetDrawSubmergedVolumes(bool value)
    {
        PInvoke.Shape_SetDrawSubmergedVolumes(value);
    }

    /// <summary>
    /// AddRef and Release adjust the native count that GetRefCount reports. Every AddRef needs a
    /// matching Release or Dispose.
    /// </summary>
    public void AddRef()
    {
        PInvoke.Shape_AddRef(this);
    }

    public void Release()
    {
        PInvoke.Shape_Release(this);
    }

    public uint GetRefCount()
    {
        return PInvoke.Shape_GetRefCount(this);
    }

    /// <summary>
    /// A default or null wrapper is skipped, so disposing one does nothing. Otherwise each call
    /// drops exactly one reference, so disposing two copies of the same wrapper releases twice.
    /// </summary>
    public void Dispose()
    {
        if (IsNull()) return;
        Release();
    }

    /// <summary>
    /// The record struct gives value equality on the raw pointer, so two wrappers of the same
    /// native shape compare equal.
    /// </summary>
    public record struct Handle(nint Value) : IEquatable<Handle>;

    /// <summary>
    /// required forces object initializers to set the pointer. default(Shape) still yields a zero
    /// pointer, which IsNull detects.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw pointer without calling AddRef. A null pointer gives a wrapper for which IsNull
    /// is true.
    /// </summary>
    public static unsafe implicit operator Shape(void* ptr) => new Shape { Pointer = new Handle((nint)ptr) };
}
