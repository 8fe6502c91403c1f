/*
 * Wraps a native compound-shape handle in a readonly value type that holds only that pointer. Most
 * members convert the handle to Shape through the implicit BitCast conversion and forward to the
 * matching Shape method, so every wrapper and copy works on the same native object. The
 * compound-specific members call Jolt.PInvoke functions directly. Those that take a sub-shape
 * index read a native success flag and throw ArgumentOutOfRangeException when it is zero.
 * GetSubShapes returns a span laid straight over native memory, which is why SubShape fixes its
 * field offsets. Lifetime is reference counted: AddRef and Release forward to Shape, and Dispose
 * releases once for a non-null handle.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using static Ellatix.JoltApi.Jolt;
using Ellatix.Interop;
using Ellatix.Pointers;
using Ellatix.Numerics;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(global::Ellatix.Interop.InteropHandleMarshaller<global::Ellatix.JoltApi.CompoundShape, global::Ellatix.JoltApi.CompoundShape.Handle>))]
public readonly unsafe partial struct CompoundShape : IDisposable, global::Ellatix.Interop.IInteropHandle<global::Ellatix.JoltApi.CompoundShape.Handle, global::Ellatix.JoltApi.CompoundShape>, global::Ellatix.INullable
{
    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetCenterOfMass()"/>
    public float3 GetCenterOfMass()
    {
        // Each forwarding member works the same way. The cast uses the implicit operator declared
        // below, which reinterprets the same handle bits as a Shape without calling AddRef. The
        // Shape method therefore runs on this exact native object, and the result comes back
        // unchanged.
        return ((global::Ellatix.JoltApi.Shape) this).GetCenterOfMass();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.MustBeStatic()"/>
    public bool MustBeStatic()
    {
        return ((global::Ellatix.JoltApi.Shape) this).MustBeStatic();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetLocalBounds()"/>
    public global::Ellatix.JoltApi.AABox GetLocalBounds()
    {
        return ((global::Ellatix.JoltApi.Shape) this).GetLocalBounds();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetSubShapeIDBitsRecursive()"/>
    public uint GetSubShapeIDBitsRecursive()
    {
        return ((global::Ellatix.JoltApi.Shape) this).GetSubShapeIDBitsRecursive();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetWorldSpaceBounds(in float4x4, float3)"/>
    public global::Ellatix.JoltApi.AABox GetWorldSpaceBounds(in global::Ellatix.Numerics.float4x4 centerOfMassTransform, float3 scale)
    {
        // This overload takes a single-precision float4x4. The overload near the end of the struct
        // takes a double4x4. Both forward to the Shape overload with the same parameter types, and
        // the matrix is passed by reference with `in`.
        return ((global::Ellatix.JoltApi.Shape) this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetInnerRadius()"/>
    public float GetInnerRadius()
    {
        return ((global::Ellatix.JoltApi.Shape) this).GetInnerRadius();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetMassProperties()"/>
    public global::Ellatix.JoltApi.MassProperties GetMassProperties()
    {
        return ((global::Ellatix.JoltApi.Shape) this).GetMassProperties();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetMaterial(uint)"/>
    public global::Ellatix.JoltApi.PhysicsMaterial GetMaterial(uint subShapeID)
    {
        return ((global::Ellatix.JoltApi.Shape) this).GetMaterial(subShapeID);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetLeafShape(uint, out uint)"/>
    public global::Ellatix.JoltApi.Shape GetLeafShape(uint subShapeID, out uint remainder)
    {
        // The returned Shape is a plain handle value from the Shape method. The remainder
        // out-parameter receives whatever that method writes.
        return ((global::Ellatix.JoltApi.Shape) this).GetLeafShape(subShapeID, out remainder);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetSubShapeUserData(uint)"/>
    public ulong GetSubShapeUserData(uint subShapeID)
    {
        return ((global::Ellatix.JoltApi.Shape) this).GetSubShapeUserData(subShapeID);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetSubShapeTransformedShape(uint, float3, floatQuat, float3, out uint)"/>
    public global::Ellatix.JoltApi.TransformedShape GetSubShapeTransformedShape(
        uint subShapeID,
        float3 positionCOM,
        floatQuat rotation,
        float3 scale,
        out uint remainder)
    {
        // Both out values come straight from Shape.GetSubShapeTransformedShape. Position, rotation
        // and scale pass through by value, with no checks on the C# side.
        return ((global::Ellatix.JoltApi.Shape) this).GetSubShapeTransformedShape(subShapeID, positionCOM, rotation, scale, out remainder);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetSurfaceNormal(uint, float3)"/>
    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition)
    {
        return ((global::Ellatix.JoltApi.Shape) this).GetSurfaceNormal(subShapeID, localSurfacePosition);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetSupportingFace(uint, float3, float3, in float4x4, out StaticArrayVec3_32)"/>
    public void GetSupportingFace(
        uint subShapeID,
        float3 direction,
        float3 scale,
        in global::Ellatix.Numerics.float4x4 centerOfMassTransform,
        out global::Ellatix.JoltApi.StaticArrayVec3_32 vertices)
    {
        ((global::Ellatix.JoltApi.Shape) this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetSubmergedVolume(in float4x4, float3, in Plane, out float, out float, out float3, float3)"/>
    public void GetSubmergedVolume(
        in global::Ellatix.Numerics.float4x4 centerOfMassTransform,
        float3 scale,
        in global::Ellatix.JoltApi.Plane surface,
        out float totalVolume,
        out float submergedVolume,
        out float3 centerOfBuoyancy,
        float3 baseOffset)
    {
        ((global::Ellatix.JoltApi.Shape) this).GetSubmergedVolume(in centerOfMassTransform, scale, in surface, out totalVolume, out submergedVolume, out centerOfBuoyancy, baseOffset);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.Draw(DebugRenderer, in float4x4, float3, uint, bool, bool)"/>
    public void Draw(
        global::Ellatix.JoltApi.DebugRenderer renderer,
        in global::Ellatix.Numerics.float4x4 centerOfMassTransform,
        float3 scale,
        uint color,
        bool useMaterialColors,
        bool drawWireframe)
    {
        ((global::Ellatix.JoltApi.Shape) this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.DrawGetSupportFunction(DebugRenderer, in float4x4, float3, uint, bool)"/>
    public void DrawGetSupportFunction(
        global::Ellatix.JoltApi.DebugRenderer renderer,
        in global::Ellatix.Numerics.float4x4 centerOfMassTransform,
        float3 scale,
        uint color,
        bool drawSupportDirection)
    {
        ((global::Ellatix.JoltApi.Shape) this).DrawGetSupportFunction(renderer, in centerOfMassTransform, scale, color, drawSupportDirection);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.DrawGetSupportingFace(DebugRenderer, in float4x4, float3)"/>
    public void DrawGetSupportingFace(
        global::Ellatix.JoltApi.DebugRenderer renderer,
        in global::Ellatix.Numerics.float4x4 centerOfMassTransform,
        float3 scale)
    {
        ((global::Ellatix.JoltApi.Shape) this).DrawGetSupportingFace(renderer, in centerOfMassTransform, scale);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.CollideSoftBodyVertices(in float4x4, float3, CollideSoftBodyVertexIterator, uint, int)"/>
    public void CollideSoftBodyVertices(
        in global::Ellatix.Numerics.float4x4 centerOfMassTransform,
        float3 scale,
        global::Ellatix.JoltApi.CollideSoftBodyVertexIterator vertices,
        uint numVertices,
        int collidingShapeIndex)
    {
        ((global::Ellatix.JoltApi.Shape) this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.TransformShape(in float4x4)"/>
    public global::Ellatix.JoltApi.NativeHandleArray<global::Ellatix.JoltApi.TransformedShape> TransformShape(
        in global::Ellatix.Numerics.float4x4 centerOfMassTransform)
    {
        // The returned NativeHandleArray is produced by the Shape method. This wrapper neither
        // copies nor disposes it.
        return ((global::Ellatix.JoltApi.Shape) this).TransformShape(in centerOfMassTransform);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetTrianglesStart(ref GetTrianglesContext, in AABox, float3, floatQuat, float3)"/>
    public void GetTrianglesStart(
        ref global::Ellatix.JoltApi.Shape.GetTrianglesContext context,
        in global::Ellatix.JoltApi.AABox box,
        float3 positionCOM,
        floatQuat rotation,
        float3 scale)
    {
        ((global::Ellatix.JoltApi.Shape) this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetTrianglesNext(ref GetTrianglesContext, int, Ptr{float3}, Ptr{PhysicsMaterial})"/>
    public int GetTrianglesNext(
        ref global::Ellatix.JoltApi.Shape.GetTrianglesContext context,
        int maxTrianglesRequested,
        Ptr<float3> triangleVertices,
        Ptr<global::Ellatix.JoltApi.PhysicsMaterial> materials = default)
    {
        // The materials argument defaults to a default Ptr, and that default value is forwarded as
        // is. The context is passed by ref, so it must be the same context that GetTrianglesStart
        // filled in for this shape.
        return ((global::Ellatix.JoltApi.Shape) this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetIntersectingSubShapes(CompoundShape.Handle, in AABox, uint*, int)"/>
    public int GetIntersectingSubShapes(in global::Ellatix.JoltApi.AABox box, Span<uint> subShapeIndices)
    {
        // The span is pinned for the duration of the native call so that the raw pointer stays
        // valid. For an empty span, GetPinnableReference yields a null reference, so the native
        // side receives a null pointer together with a length of 0.
        fixed (uint* __subShapeIndices_native = &subShapeIndices.GetPinnableReference())
        {
            // The span's Length goes to the native function as the capacity of the output buffer.
            // The native int result is returned without interpretation or range checks.
            var __retVal = global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetIntersectingSubShapes((this), in box, __subShapeIndices_native, subShapeIndices.Length);
            return __retVal;
        }
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetIntersectingSubShapes_2(CompoundShape.Handle, OrientedBox, uint*, int)"/>
    public int GetIntersectingSubShapes(global::Ellatix.JoltApi.OrientedBox box, Span<uint> subShapeIndices)
    {
        // Same pinning as the axis-aligned overload. This one takes an OrientedBox by value and
        // calls the _2 native variant.
        fixed (uint* __subShapeIndices_native = &subShapeIndices.GetPinnableReference())
        {
            var __retVal = global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetIntersectingSubShapes_2((this), box, __subShapeIndices_native, subShapeIndices.Length);
            return __retVal;
        }
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetSubShapes(CompoundShape.Handle, out NativeSpanView)"/>
    [return: global::Ellatix.Attributes.Fixed]
    public ReadOnlySpan<global::Ellatix.JoltApi.CompoundShape.SubShape> GetSubShapes()
    {
        // The native call writes a view holding a data pointer and an element count. Nothing is
        // copied into managed memory.
        global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetSubShapes((this), out var data_native);
        // The span aliases native memory directly, so it stays usable only while that storage
        // exists. The checked cast throws OverflowException if the native count exceeds
        // int.MaxValue rather than wrapping to a negative length. Reading elements relies on
        // SubShape's explicit layout matching the native element.
        var data = new ReadOnlySpan<global::Ellatix.JoltApi.CompoundShape.SubShape>((void*) data_native.Data, checked((int) data_native.Count));
        return data;
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetNumSubShapes(CompoundShape.Handle)"/>
    public uint GetNumSubShapes()
    {
        // The native count comes back as a uint and is not cross-checked against the length of the
        // GetSubShapes span.
        var __retVal = global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetNumSubShapes((this));
        return __retVal;
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetSubShape(CompoundShape.Handle, uint, out uint, out CompoundShape.SubShape)"/>
    public global::Ellatix.JoltApi.CompoundShape.SubShape GetSubShape(uint idx)
    {
        // The success flag and the data are both out-parameters. The data is used only after the
        // flag is checked on the next line.
        global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetSubShape((this), idx, out var success_native, out var data);
        // A zero flag becomes ArgumentOutOfRangeException, carrying idx as the actual value. Its
        // message says the index is expected to be below the number of sub shapes. For example, on
        // a compound with 3 sub shapes that message expects indices 0 to 2.
        if (success_native == 0) throw new ArgumentOutOfRangeException(paramName: nameof(idx), actualValue: idx, message: "Expected an index below the number of sub shapes.");
        return data;
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetCompoundUserData(CompoundShape.Handle, uint, out uint)"/>
    public uint GetCompoundUserData(uint idx)
    {
        // The return value is captured before the success check, but it is returned only if the
        // check passes. Otherwise the exception replaces it.
        var __retVal = global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetCompoundUserData((this), idx, out var success_native);
        if (success_native == 0) throw new ArgumentOutOfRangeException(paramName: nameof(idx), actualValue: idx, message: "Expected an index below the number of sub shapes.");
        return __retVal;
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_SetCompoundUserData(CompoundShape.Handle, uint, uint, out uint)"/>
    public void SetCompoundUserData(uint idx, uint userData)
    {
        // This setter reports failure only through the flag. When the flag is zero, it throws the
        // same ArgumentOutOfRangeException as the getters.
        global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_SetCompoundUserData((this), idx, userData, out var success_native);
        if (success_native == 0) throw new ArgumentOutOfRangeException(paramName: nameof(idx), actualValue: idx, message: "Expected an index below the number of sub shapes.");
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_IsSubShapeIDValid(CompoundShape.Handle, uint)"/>
    public bool IsSubShapeIDValid(uint subShapeID)
    {
        var __retVal = global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_IsSubShapeIDValid((this), subShapeID);
        // The native result is explicitly converted to bool here. The C# side does no validation
        // of the ID itself.
        return (bool) __retVal;
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetSubShapeIndexFromID(CompoundShape.Handle, uint, out uint)"/>
    public uint GetSubShapeIndexFromID(uint subShapeID, out uint remainder)
    {
        // This passes the native index and remainder through as-is. Unlike the index-based members
        // above, no success flag is read, so this wrapper never throws.
        var __retVal = global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetSubShapeIndexFromID((this), subShapeID, out remainder);
        return __retVal;
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetSubShapeIDFromIndex(CompoundShape.Handle, int, SubShapeIDCreator, out uint)"/>
    public global::Ellatix.JoltApi.SubShapeIDCreator GetSubShapeIDFromIndex(int idx, global::Ellatix.JoltApi.SubShapeIDCreator parentSubShapeID)
    {
        // The parent SubShapeIDCreator is passed by value, and the native call returns a new
        // creator. The idx parameter is an int here, not a uint as in GetSubShape.
        var __retVal = global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_GetSubShapeIDFromIndex((this), idx, parentSubShapeID, out var success_native);
        // A zero success flag throws ArgumentOutOfRangeException carrying the signed idx. A
        // negative idx therefore surfaces through this same exception if the native side rejects
        // it.
        if (success_native == 0) throw new ArgumentOutOfRangeException(paramName: nameof(idx), actualValue: idx, message: "Expected an index below the number of sub shapes.");
        return __retVal;
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.SaveBinaryState(StreamOut)"/>
    public void SaveBinaryState(global::Ellatix.JoltApi.StreamOut stream)
    {
        ((global::Ellatix.JoltApi.Shape) this).SaveBinaryState(stream);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.SaveSubShapeState()"/>
    public global::Ellatix.JoltApi.NativeArray<global::Ellatix.JoltApi.Shape> SaveSubShapeState()
    {
        // The returned NativeArray comes from the Shape method unchanged. This wrapper does not
        // manage the array's lifetime.
        return ((global::Ellatix.JoltApi.Shape) this).SaveSubShapeState();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.RestoreSubShapeState(ReadOnlySpan{Shape})"/>
    public void RestoreSubShapeState(ReadOnlySpan<global::Ellatix.JoltApi.Shape> subShapes)
    {
        ((global::Ellatix.JoltApi.Shape) this).RestoreSubShapeState(subShapes);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetVolume()"/>
    public float GetVolume()
    {
        return ((global::Ellatix.JoltApi.Shape) this).GetVolume();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.IsValidScale(float3)"/>
    public bool IsValidScale(float3 scale)
    {
        return ((global::Ellatix.JoltApi.Shape) this).IsValidScale(scale);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.MakeScaleValid(float3)"/>
    public float3 MakeScaleValid(float3 scale)
    {
        return ((global::Ellatix.JoltApi.Shape) this).MakeScaleValid(scale);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_Register()"/>
    public static void Register()
    {
        // Static and instance-free. It needs no handle, so it can be called before any
        // CompoundShape exists.
        global::Ellatix.JoltApi.Jolt.PInvoke.CompoundShape_Register();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.AddRef()"/>
    public void AddRef()
    {
        ((global::Ellatix.JoltApi.Shape) this).AddRef();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.Release()"/>
    public void Release()
    {
        ((global::Ellatix.JoltApi.Shape) this).Release();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetRefCount()"/>
    public uint GetRefCount()
    {
        return ((global::Ellatix.JoltApi.Shape) this).GetRefCount();
    }

    /// <summary>
    /// Unsafe.BitCast copies the raw bits of this struct into a Shape. This requires both types to
    /// have the same size; here each wraps a single handle. No reference is added, so the Shape and
    /// this value share one reference and must not both be disposed as if each owned one.
    /// </summary>
    public static implicit operator Shape(CompoundShape value)
        => System.Runtime.CompilerServices.Unsafe.BitCast<global::Ellatix.JoltApi.CompoundShape, global::Ellatix.JoltApi.Shape>(value);

    /// <summary>
    /// Releases one native reference. Pointer is init-only on a readonly struct, so Dispose cannot
    /// clear it. Calling Dispose again, or on a copy, calls Release again.
    /// </summary>
    public void Dispose()
    {
        // A null handle is skipped so that Release is never forwarded with a zero pointer.
        // Disposing a default-initialised value is therefore a no-op.
        if (this.IsNull())
        {
            return;
        }

        // Release forwards to Shape.Release through the BitCast conversion. Whatever native
        // cleanup follows is decided by the reference count there.
        this.Release();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetShapeType()"/>
    public global::Ellatix.JoltApi.ShapeType GetShapeType()
    {
        return ((global::Ellatix.JoltApi.Shape) this).GetShapeType();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetSubType()"/>
    public global::Ellatix.JoltApi.ShapeSubType GetSubType()
    {
        return ((global::Ellatix.JoltApi.Shape) this).GetSubType();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetUserData()"/>
    public ulong GetUserData()
    {
        return ((global::Ellatix.JoltApi.Shape) this).GetUserData();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.SetUserData(ulong)"/>
    public void SetUserData(ulong userData)
    {
        ((global::Ellatix.JoltApi.Shape) this).SetUserData(userData);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetWorldSpaceBounds(in double4x4, float3)"/>
    public global::Ellatix.JoltApi.AABox GetWorldSpaceBounds(in global::Ellatix.Numerics.double4x4 centerOfMassTransform, float3 scale)
    {
        // The double4x4 overload forwards to the matching Shape overload. Only the matrix type
        // differs from the float4x4 version. The scale stays a float3.
        return ((global::Ellatix.JoltApi.Shape) this).GetWorldSpaceBounds(in centerOfMassTransform, scale);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.CastRay(in RayCast, SubShapeIDCreator, ref RayCastResult)"/>
    public bool CastRay(
        in global::Ellatix.JoltApi.RayCast ray,
        global::Ellatix.JoltApi.SubShapeIDCreator subShapeIDCreator,
        ref global::Ellatix.JoltApi.RayCastResult hit)
    {
        // This single-hit overload takes the result by ref, so the caller's existing RayCastResult
        // is passed in and updated. The bool comes straight from Shape.CastRay.
        return ((global::Ellatix.JoltApi.Shape) this).CastRay(in ray, subShapeIDCreator, ref hit);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.CastRay(in RayCast, RayCastSettings, SubShapeIDCreator, Span{RayCastResult}, out uint, ShapeFilter)"/>
    public uint CastRay(
        in global::Ellatix.JoltApi.RayCast ray,
        global::Ellatix.JoltApi.RayCastSettings rayCastSettings,
        global::Ellatix.JoltApi.SubShapeIDCreator subShapeIDCreator,
        Span<global::Ellatix.JoltApi.RayCastResult> results,
        out uint totalHits,
        global::Ellatix.JoltApi.ShapeFilter shapeFilter = default)
    {
        // The multi-hit overload writes into the caller's span and reports totalHits separately
        // from the returned count. The two can therefore differ, depending on the Shape method. A
        // default ShapeFilter is forwarded unchanged.
        return ((global::Ellatix.JoltApi.Shape) this).CastRay(in ray, rayCastSettings, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.CastRayClosest(in RayCast, RayCastSettings, SubShapeIDCreator, out RayCastResult, ShapeFilter)"/>
    public bool CastRayClosest(
        in global::Ellatix.JoltApi.RayCast ray,
        global::Ellatix.JoltApi.RayCastSettings rayCastSettings,
        global::Ellatix.JoltApi.SubShapeIDCreator subShapeIDCreator,
        out global::Ellatix.JoltApi.RayCastResult result,
        global::Ellatix.JoltApi.ShapeFilter shapeFilter = default)
    {
        return ((global::Ellatix.JoltApi.Shape) this).CastRayClosest(in ray, rayCastSettings, subShapeIDCreator, out result, shapeFilter);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.CollidePoint(float3, SubShapeIDCreator, Span{CollidePointResult}, out uint, ShapeFilter)"/>
    public uint CollidePoint(
        float3 point,
        global::Ellatix.JoltApi.SubShapeIDCreator subShapeIDCreator,
        Span<global::Ellatix.JoltApi.CollidePointResult> results,
        out uint totalHits,
        global::Ellatix.JoltApi.ShapeFilter shapeFilter = default)
    {
        // Follows the same pattern as the span-based CastRay: hits go into the caller's span, and
        // totalHits and the return value both come from Shape.CollidePoint.
        return ((global::Ellatix.JoltApi.Shape) this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.CollectTransformedShapes(in AABox, float3, floatQuat, float3, SubShapeIDCreator, ShapeFilter)"/>
    public global::Ellatix.JoltApi.NativeHandleArray<global::Ellatix.JoltApi.TransformedShape> CollectTransformedShapes(
        in global::Ellatix.JoltApi.AABox box,
        float3 positionCOM,
        floatQuat rotation,
        float3 scale,
        global::Ellatix.JoltApi.SubShapeIDCreator subShapeIDCreator,
        global::Ellatix.JoltApi.ShapeFilter shapeFilter)
    {
        return ((global::Ellatix.JoltApi.Shape) this).CollectTransformedShapes(in box, positionCOM, rotation, scale, subShapeIDCreator, shapeFilter);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.ScaleShape(float3)"/>
    public global::Ellatix.JoltApi.Shape ScaleShape(float3 scale)
    {
        // Returns a Shape handle rather than a CompoundShape, because the Shape method's return
        // type is passed through untouched.
        return ((global::Ellatix.JoltApi.Shape) this).ScaleShape(scale);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.SaveMaterialState()"/>
    public global::Ellatix.JoltApi.NativeArray<global::Ellatix.JoltApi.PhysicsMaterial> SaveMaterialState()
    {
        return ((global::Ellatix.JoltApi.Shape) this).SaveMaterialState();
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.RestoreMaterialState(ReadOnlySpan{PhysicsMaterial})"/>
    public void RestoreMaterialState(ReadOnlySpan<global::Ellatix.JoltApi.PhysicsMaterial> materials)
    {
        ((global::Ellatix.JoltApi.Shape) this).RestoreMaterialState(materials);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.SaveWithChildren(StreamOut, ShapeToIDMap, MaterialToIDMap)"/>
    public void SaveWithChildren(global::Ellatix.JoltApi.StreamOut stream, global::Ellatix.JoltApi.ShapeToIDMap shapeMap, global::Ellatix.JoltApi.MaterialToIDMap materialMap)
    {
        ((global::Ellatix.JoltApi.Shape) this).SaveWithChildren(stream, shapeMap, materialMap);
    }

    /// <inheritdoc cref="global::Ellatix.JoltApi.Shape.GetStats()"/>
    public global::Ellatix.JoltApi.Shape.Stats GetStats()
    {
        return ((global::Ellatix.JoltApi.Shape) this).GetStats();
    }

    /// <summary>
    /// This is the only instance state. Every member of this struct, and of any Shape view obtained
    /// by BitCast, uses this one pointer.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// A handle counts as null only when its underlying nint is zero.
    /// </summary>
    public bool IsNull() => Pointer.Value == default;

    /// <summary>
    /// Wraps any raw pointer without checking its type and without AddRef. The caller must know the
    /// pointer refers to a native compound shape and who owns the reference.
    /// </summary>
    public static implicit operator CompoundShape(void* ptr) => new() { Pointer = new Handle((nint) ptr) };

    /// <summary>
    /// Being a record struct, Handle compares by Value. Two wrappers around the same native pointer
    /// are therefore equal.
    /// </summary>
    public record struct Handle(nint Value);

    [StructLayout(LayoutKind.Explicit, Size = sizeof(float) * 10)]
    public partial struct SubShape
    {
        /// <summary>
        /// Shape
        /// </summary>
        [FieldOffset(sizeof(float) * 0)]
        public global::Ellatix.JoltApi.Shape Shape;

        /// <summary>
        /// Position of the center of mass of this sub shape relative to the compound
        /// </summary>
        [FieldOffset(sizeof(float) * 2)]
        public float3 PositionCOM;

        /// <summary>
        /// Rotation of this sub shape relative to the compound
        /// </summary>
        [FieldOffset(sizeof(float) * 5)]
        public float3 Rotation;

        /// <summary>
        /// UserData sits at byte offset 32, after Shape at 0, PositionCOM at 8 and Rotation at 20
        /// (12 bytes, ending at 32). IsRotationIdentity follows at byte 36, inside the fixed
        /// 40-byte size. These offsets must match the native element, because GetSubShapes
        /// reinterprets native memory as this struct.
        /// </summary>
        [FieldOffset(sizeof(float) * 8)]
        public uint UserData;

        /// <summary>
        /// Cached value if Rotation is an identity quaternion
        /// </summary>
        [FieldOffset(sizeof(float) * 9)]
        public Bool8 IsRotationIdentity;
    }
}
