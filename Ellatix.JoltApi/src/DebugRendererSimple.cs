/*
 * Wraps a native debug-renderer handle as a value type and exposes drawing calls on it.
 * SetCameraPos and DrawTriangle call native entry points of their own. Every other method
 * reinterprets this value as a DebugRenderer through the implicit conversion and forwards its
 * arguments unchanged, so both views act on the same native object. Copies of the struct share one
 * handle, and nothing in this type frees it, since it does not implement IDisposable. A zero
 * handle is the null state that IsNull reports.
 */
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Strings;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<DebugRendererSimple, DebugRendererSimple.Handle>))]
public readonly partial struct DebugRendererSimple : IInteropHandle<DebugRendererSimple.Handle, DebugRendererSimple>, INullable
{
    /// <summary>
    /// Passes the handle and position straight to the native setter; this method keeps no managed
    /// copy of the camera position.
    /// </summary>
    public void SetCameraPos(float3 cameraPos)
    {
        PInvoke.DebugRendererSimple_SetCameraPos(this, cameraPos);
    }

    /// <summary>
    /// One of the two draw calls bound directly to a native function for this type rather than
    /// forwarded through DebugRenderer; castShadow has no default here, unlike the solid-shape
    /// helpers further down.
    /// </summary>
    public void DrawTriangle(float3 v1, float3 v2, float3 v3, uint color, DebugRenderer.CastShadow castShadow)
    {
        PInvoke.DebugRendererSimple_DrawTriangle(this, v1, v2, v3, color, castShadow);
    }

    /// <summary>
    /// Unsafe.BitCast copies the bits of this struct into a DebugRenderer without checking the
    /// native object, and it requires both structs to have the same size; every forwarding method
    /// below relies on this bit copy to reach the same native object.
    /// </summary>
    public static implicit operator DebugRenderer(DebugRendererSimple value) =>
        Unsafe.BitCast<DebugRendererSimple, DebugRenderer>(value);

    /// <summary>
    /// The cast makes a temporary struct copy holding the same handle, so forwarding allocates
    /// nothing and any state change happens on the shared native renderer.
    /// </summary>
    public void NextFrame()
    {
        ((DebugRenderer)this).NextFrame();
    }

    public void DrawLine(float3 from, float3 to, uint color)
    {
        ((DebugRenderer)this).DrawLine(from, to, color);
    }

    /// <summary>
    /// Arguments marked in are forwarded with in, so the box and matrix overloads pass these
    /// structs by reference through both layers instead of copying them.
    /// </summary>
    public void DrawWireBox(in AABox box, uint color)
    {
        ((DebugRenderer)this).DrawWireBox(in box, color);
    }

    public void DrawWireBox(OrientedBox box, uint color)
    {
        ((DebugRenderer)this).DrawWireBox(box, color);
    }

    public void DrawWireBox(in float4x4 matrix, in AABox box, uint color)
    {
        ((DebugRenderer)this).DrawWireBox(in matrix, in box, color);
    }

    public void DrawMarker(float3 position, uint color, float size)
    {
        ((DebugRenderer)this).DrawMarker(position, color, size);
    }

    public void DrawArrow(float3 from, float3 to, uint color, float size)
    {
        ((DebugRenderer)this).DrawArrow(from, to, color, size);
    }

    public void DrawCoordinateSystem(in float4x4 transform, float size = 1f)
    {
        ((DebugRenderer)this).DrawCoordinateSystem(in transform, size);
    }

    public void DrawPlane(float3 point, float3 normal, uint color, float size)
    {
        ((DebugRenderer)this).DrawPlane(point, normal, color, size);
    }

    public void DrawWireTriangle(float3 v1, float3 v2, float3 v3, uint color)
    {
        ((DebugRenderer)this).DrawWireTriangle(v1, v2, v3, color);
    }

    /// <summary>
    /// The level default of 3 is bound at this wrapper and then passed explicitly, so callers of
    /// this type get this value whatever default DebugRenderer declares.
    /// </summary>
    public void DrawWireSphere(float3 center, float radius, uint color, int level = 3)
    {
        ((DebugRenderer)this).DrawWireSphere(center, radius, color, level);
    }

    public void DrawWireUnitSphere(in float4x4 matrix, uint color, int level = 3)
    {
        ((DebugRenderer)this).DrawWireUnitSphere(in matrix, color, level);
    }

    /// <summary>
    /// The castShadow (On) and drawMode (Solid) defaults are bound here and sent explicitly; the
    /// same pair repeats on each solid-shape helper through DrawTaperedCylinder, so a change to one
    /// default has to be repeated on the others to keep them consistent.
    /// </summary>
    public void DrawBox(in AABox box, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawBox(in box, color, castShadow, drawMode);
    }

    public void DrawBox(in float4x4 matrix, in AABox box, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawBox(in matrix, in box, color, castShadow, drawMode);
    }

    public void DrawSphere(float3 center, float radius, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawSphere(center, radius, color, castShadow, drawMode);
    }

    public void DrawUnitSphere(in float4x4 matrix, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawUnitSphere(in matrix, color, castShadow, drawMode);
    }

    public void DrawCapsule(in float4x4 matrix, float halfHeightOfCylinder, float radius, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawCapsule(in matrix, halfHeightOfCylinder, radius, color, castShadow, drawMode);
    }

    public void DrawCylinder(in float4x4 matrix, float halfHeight, float radius, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawCylinder(in matrix, halfHeight, radius, color, castShadow, drawMode);
    }

    public void DrawOpenCone(float3 top, float3 axis, float3 perpendicular, float halfAngle, float length, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawOpenCone(top, axis, perpendicular, halfAngle, length, color, castShadow, drawMode);
    }

    public void DrawSwingConeLimits(in float4x4 matrix, float swingYHalfAngle, float swingZHalfAngle, float edgeLength, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawSwingConeLimits(in matrix, swingYHalfAngle, swingZHalfAngle, edgeLength, color, castShadow, drawMode);
    }

    public void DrawSwingPyramidLimits(in float4x4 matrix, float minSwingYAngle, float maxSwingYAngle, float minSwingZAngle, float maxSwingZAngle, float edgeLength, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawSwingPyramidLimits(in matrix, minSwingYAngle, maxSwingYAngle, minSwingZAngle, maxSwingZAngle, edgeLength, color, castShadow, drawMode);
    }

    public void DrawPie(float3 center, float radius, float3 normal, float3 axis, float minAngle, float maxAngle, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawPie(center, radius, normal, axis, minAngle, maxAngle, color, castShadow, drawMode);
    }

    public void DrawTaperedCylinder(in float4x4 matrix, float top, float bottom, float topRadius, float bottomRadius, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawTaperedCylinder(in matrix, top, bottom, topRadius, bottomRadius, color, castShadow, drawMode);
    }

    /// <summary>
    /// The text is forwarded as the same RefString8 value, and height defaults to 0.5 at this
    /// wrapper.
    /// </summary>
    public void DrawText3D(float3 position, RefString8 @string, uint color, float height = 0.5f)
    {
        ((DebugRenderer)this).DrawText3D(position, @string, color, height);
    }

    /// <summary>
    /// Raw native pointer value; it is the handle type named in the marshaller declared on the
    /// struct.
    /// </summary>
    public record struct Handle(nint Value);

    /// <summary>
    /// Object initializers must set this required property, so a value is normally built with a
    /// handle, either directly or through the void* conversion.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Null means a zero handle value: converting a null void* gives Handle(0), and IsNull then
    /// returns true.
    /// </summary>
    public bool IsNull() => Pointer.Value == 0;

    /// <summary>
    /// Wraps any pointer without checking it, so the caller must make sure the native object is
    /// valid.
    /// </summary>
    public static unsafe implicit operator DebugRendererSimple(void* ptr) => new DebugRendererSimple { Pointer = new Handle((nint)ptr) };
}
