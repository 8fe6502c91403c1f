/*
 * Wraps a native tapered cylinder shape as a value type that holds a pointer-sized handle, so
 * every copy refers to the same native object. Creation calls the native entry points, and the
 * settings-based overload turns a null result into a JoltException built from the last native
 * error. The dimension getters call tapered-cylinder entry points directly. The general queries,
 * collision, triangle iteration, drawing, serialization and reference counting first convert the
 * value to Shape and forward there, so their behavior is that of Shape. The implicit conversions
 * reinterpret the handle bits without calling native code.
 */
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Pointers;

namespace Ellatix.JoltApi;

[Mark<GenerateNative, InteropHandle, GenerateUsings>]
[NativeMarshalling(typeof(InteropHandleMarshaller<TaperedCylinderShape, TaperedCylinderShape.Handle>))]
public unsafe readonly partial struct TaperedCylinderShape : IInteropHandle<TaperedCylinderShape.Handle, TaperedCylinderShape>, INullable
{
    public static TaperedCylinderShape Create()
    {
        // The result is returned as is, without the IsNull check that the settings overload
        // performs.
        return Jolt.PInvoke.TaperedCylinderShape_Create();
    }

    public static TaperedCylinderShape Create(TaperedCylinderShapeSettings settings)
    {
        var instance = Jolt.PInvoke.TaperedCylinderShape_Create_2(settings);
        // A zero handle counts as failure. FromLastError builds the exception from the error the
        // native side last recorded, so this check follows the create call directly.
        if (instance.IsNull())
        {
            throw JoltException.FromLastError();
        }
        return instance;
    }
    
    #region Shape Queries
    
    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetTopRadius"/>
    public float GetTopRadius()
    {
        // The four dimension getters call tapered-cylinder entry points on this handle directly.
        return Jolt.PInvoke.TaperedCylinderShape_GetTopRadius(this);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetBottomRadius"/>
    public float GetBottomRadius()
    {
        return Jolt.PInvoke.TaperedCylinderShape_GetBottomRadius(this);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetConvexRadius"/>
    public float GetConvexRadius()
    {
        return Jolt.PInvoke.TaperedCylinderShape_GetConvexRadius(this);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetHalfHeight"/>
    public float GetHalfHeight()
    {
        return Jolt.PInvoke.TaperedCylinderShape_GetHalfHeight(this);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetCenterOfMass"/>
    public float3 GetCenterOfMass()
    {
        // From here on, each query converts to Shape with a bit cast and uses Shape's
        // implementation, so any change to Shape's method changes this result too.
        return ((Shape)this).GetCenterOfMass();
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetLocalBounds"/>
    public AABox GetLocalBounds()
    {
        return ((Shape)this).GetLocalBounds();
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetInnerRadius"/>
    public float GetInnerRadius()
    {
        return ((Shape)this).GetInnerRadius();
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetMassProperties"/>
    public MassProperties GetMassProperties()
    {
        return ((Shape)this).GetMassProperties();
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetSurfaceNormal"/>
    public float3 GetSurfaceNormal(uint subShapeID, float3 localSurfacePosition)
    {
        return ((Shape)this).GetSurfaceNormal(subShapeID, localSurfacePosition);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetSupportingFace"/>
    public void GetSupportingFace(uint subShapeID, float3 direction, float3 scale, in float4x4 centerOfMassTransform, out StaticArrayVec3_32 vertices)
    {
        ((Shape)this).GetSupportingFace(subShapeID, direction, scale, in centerOfMassTransform, out vertices);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_CollidePoint"/>
    public uint CollidePoint(float3 point, SubShapeIDCreator subShapeIDCreator, Span<CollidePointResult> results, out uint totalHits, ShapeFilter shapeFilter = default)
    {
        // The shapeFilter default and the results span are passed unchanged to Shape's overload,
        // which also fills totalHits.
        return ((Shape)this).CollidePoint(point, subShapeIDCreator, results, out totalHits, shapeFilter);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_CollideSoftBodyVertices"/>
    public void CollideSoftBodyVertices(in float4x4 centerOfMassTransform, float3 scale, CollideSoftBodyVertexIterator vertices, uint numVertices, int collidingShapeIndex)
    {
        ((Shape)this).CollideSoftBodyVertices(in centerOfMassTransform, scale, vertices, numVertices, collidingShapeIndex);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetTrianglesStart"/>
    public void GetTrianglesStart(ref Shape.GetTrianglesContext context, in AABox box, float3 positionCOM, floatQuat rotation, float3 scale)
    {
        ((Shape)this).GetTrianglesStart(ref context, in box, positionCOM, rotation, scale);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetTrianglesNext"/>
    public int GetTrianglesNext(ref Shape.GetTrianglesContext context, int maxTrianglesRequested, Ptr<float3> triangleVertices, Ptr<PhysicsMaterial> materials = default)
    {
        // context is passed by ref so Shape can update the iteration state held in the caller's
        // variable; it should be the same variable that GetTrianglesStart filled.
        return ((Shape)this).GetTrianglesNext(ref context, maxTrianglesRequested, triangleVertices, materials);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_Draw"/>
    public void Draw(DebugRenderer renderer, in float4x4 centerOfMassTransform, float3 scale, uint color, bool useMaterialColors, bool drawWireframe)
    {
        ((Shape)this).Draw(renderer, in centerOfMassTransform, scale, color, useMaterialColors, drawWireframe);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_SaveBinaryState"/>
    public void SaveBinaryState(StreamOut stream)
    {
        ((Shape)this).SaveBinaryState(stream);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetStats"/>
    public new Shape.Stats GetStats()
    {
        // The result is Shape's own stats type, because the call goes through Shape.
        return ((Shape)this).GetStats();
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_GetVolume"/>
    public float GetVolume()
    {
        return ((Shape)this).GetVolume();
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_IsValidScale"/>
    public bool IsValidScale(float3 scale)
    {
        // The scale is checked by Shape's implementation, not by any tapered-cylinder entry point.
        return ((Shape)this).IsValidScale(scale);
    }

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_MakeScaleValid"/>
    public float3 MakeScaleValid(float3 scale)
    {
        return ((Shape)this).MakeScaleValid(scale);
    }
    
    #endregion

    #region Register

    /// <inheritdoc cref="Jolt.PInvoke.TaperedCylinderShape_Register"/>
    public static void Register()
    {
        // Static: it needs no handle and forwards straight to the native registration entry point.
        Jolt.PInvoke.TaperedCylinderShape_Register();
    }

    #endregion
    
    /// <inheritdoc cref="Jolt.PInvoke.ReferenceTarget_AddRef"/>
    [MarkInherited(InheritedUsing.All)]
    public new void AddRef()
    {
        ((Shape)this).AddRef();
    }

    /// <inheritdoc cref="Jolt.PInvoke.ReferenceTarget_Release"/>
    [MarkInherited(InheritedUsing.All)]
    public new void Release()
    {
        ((Shape)this).Release();
    }

    /// <inheritdoc cref="Jolt.PInvoke.ReferenceTarget_GetRefCount"/>
    [MarkInherited(InheritedUsing.All)]
    public new uint GetRefCount()
    {
        // Reference counting goes through Shape, so AddRef, Release and GetRefCount act on the one
        // native object that every copy of this value shares.
        return ((Shape)this).GetRefCount();
    }

    /// <summary>
    /// Unsafe.BitCast requires both structs to be the same size and copies the handle bits
    /// unchanged. The result refers to the same native shape, with no runtime type check.
    /// </summary>
    [Mark<GenerateNative, InteropHandle, GenerateUsings>(ExcludeBase = true)]
    public static implicit operator ConvexShape(TaperedCylinderShape value) => Unsafe.BitCast<TaperedCylinderShape, ConvexShape>(value);
    /// <summary>
    /// Same reinterpretation as above. This conversion is what every forwarding method relies on.
    /// </summary>
    [Mark<GenerateNative, InteropHandle, GenerateUsings>(ExcludeBase = true)]
    public static implicit operator Shape(TaperedCylinderShape value) => Unsafe.BitCast<TaperedCylinderShape, Shape>(value);

    /// <summary>
    /// Typed wrapper for the raw native address. As a record struct, two handles compare equal when
    /// they hold the same address.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// required forces object initializers to set it, but default(TaperedCylinderShape) still
    /// yields a zero handle.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Zero is the only value treated as null. A nonzero handle reports false whatever state the
    /// native object is in.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps a raw pointer without validation, and a null pointer gives a handle that IsNull
    /// reports as null.
    /// </summary>
    public static unsafe implicit operator TaperedCylinderShape(void* ptr) => new TaperedCylinderShape { Pointer = new Handle((nint)ptr) };
}
