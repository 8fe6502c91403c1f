/*
 * Wraps a native debug-renderer pointer in a value type and forwards each drawing call to the
 * matching Jolt.PInvoke function, passing the struct itself as the first argument. The marshaller
 * named in the attribute carries only the handle across, so no other state exists on the managed
 * side and copies of the struct are interchangeable. GetInstance and SetInstance read and replace
 * a renderer held by the native side. The nested enums and fixed-layout structs pin down the
 * numeric values and byte offsets that cross the boundary.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.JoltApi;

/// <summary>
/// The marshaller is typed on Handle, which is why Pointer is the only stored value; adding a field
/// here would not be carried across.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<DebugRenderer, DebugRenderer.Handle>))]
public readonly struct DebugRenderer : IInteropHandle<DebugRenderer.Handle, DebugRenderer>, INullable
{
    public void NextFrame()
    {
        Jolt.PInvoke.DebugRenderer_NextFrame(this);
    }

    public void DrawLine(float3 from, float3 to, uint color)
    {
        Jolt.PInvoke.DebugRenderer_DrawLine(this, from, to, color);
    }

    /// <summary>
    /// `in` passes the box by readonly reference, so it isn't copied into this method.
    /// </summary>
    public void DrawWireBox(in AABox box, uint color)
    {
        Jolt.PInvoke.DebugRenderer_DrawWireBox(this, box, color);
    }

    /// <summary>
    /// Each overload goes to its own suffixed native function (_2, _3), so a new overload needs a
    /// new PInvoke entry rather than reusing a name.
    /// </summary>
    public void DrawWireBox(OrientedBox box, uint color)
    {
        Jolt.PInvoke.DebugRenderer_DrawWireBox_2(this, box, color);
    }

    public void DrawWireBox(in float4x4 matrix, in AABox box, uint color)
    {
        Jolt.PInvoke.DebugRenderer_DrawWireBox_3(this, matrix, box, color);
    }

    public void DrawMarker(float3 position, uint color, float size)
    {
        Jolt.PInvoke.DebugRenderer_DrawMarker(this, position, color, size);
    }

    public void DrawArrow(float3 from, float3 to, uint color, float size)
    {
        Jolt.PInvoke.DebugRenderer_DrawArrow(this, from, to, color, size);
    }

    public void DrawCoordinateSystem(in float4x4 transform, float size = 1.0f)
    {
        Jolt.PInvoke.DebugRenderer_DrawCoordinateSystem(this, transform, size);
    }

    public void DrawPlane(float3 point, float3 normal, uint color, float size)
    {
        Jolt.PInvoke.DebugRenderer_DrawPlane(this, point, normal, color, size);
    }

    public void DrawWireTriangle(float3 v1, float3 v2, float3 v3, uint color)
    {
        Jolt.PInvoke.DebugRenderer_DrawWireTriangle(this, v1, v2, v3, color);
    }

    /// <summary>
    /// level defaults to 3 and, like radius, is passed on without any managed range check.
    /// </summary>
    public void DrawWireSphere(float3 center, float radius, uint color, int level = 3)
    {
        Jolt.PInvoke.DebugRenderer_DrawWireSphere(this, center, radius, color, level);
    }

    public void DrawWireUnitSphere(in float4x4 matrix, uint color, int level = 3)
    {
        Jolt.PInvoke.DebugRenderer_DrawWireUnitSphere(this, matrix, color, level);
    }

    /// <summary>
    /// Unlike the solid shapes below, which default castShadow to On, a plain triangle defaults to
    /// Off, so calls relying on defaults give unshadowed triangles but shadowed boxes and spheres.
    /// </summary>
    public void DrawTriangle(float3 v1, float3 v2, float3 v3, uint color, CastShadow castShadow = CastShadow.Off)
    {
        Jolt.PInvoke.DebugRenderer_DrawTriangle(this, v1, v2, v3, color, castShadow);
    }

    /// <summary>
    /// The enums go by value, so their implicit numbers (On = 0, Solid = 0) are what the native
    /// side receives.
    /// </summary>
    public void DrawBox(in AABox box, uint color, CastShadow castShadow = CastShadow.On, DrawMode drawMode = DrawMode.Solid)
    {
        Jolt.PInvoke.DebugRenderer_DrawBox(this, box, color, castShadow, drawMode);
    }

    public void DrawBox(in float4x4 matrix, in AABox box, uint color, CastShadow castShadow = CastShadow.On,
        DrawMode drawMode = DrawMode.Solid)
    {
        Jolt.PInvoke.DebugRenderer_DrawBox_2(this, matrix, box, color, castShadow, drawMode);
    }

    public void DrawSphere(float3 center, float radius, uint color, CastShadow castShadow = CastShadow.On,
        DrawMode drawMode = DrawMode.Solid)
    {
        Jolt.PInvoke.DebugRenderer_DrawSphere(this, center, radius, color, castShadow, drawMode);
    }

    public void DrawUnitSphere(in float4x4 matrix, uint color, CastShadow castShadow = CastShadow.On, DrawMode drawMode = DrawMode.Solid)
    {
        Jolt.PInvoke.DebugRenderer_DrawUnitSphere(this, matrix, color, castShadow, drawMode);
    }

    public void DrawCapsule(in float4x4 matrix, float halfHeightOfCylinder, float radius, uint color, CastShadow castShadow = CastShadow.On,
        DrawMode drawMode = DrawMode.Solid)
    {
        Jolt.PInvoke.DebugRenderer_DrawCapsule(this, matrix, halfHeightOfCylinder, radius, color, castShadow, drawMode);
    }

    public void DrawCylinder(in float4x4 matrix, float halfHeight, float radius, uint color, CastShadow castShadow = CastShadow.On, DrawMode drawMode = DrawMode.Solid)
    {
        Jolt.PInvoke.DebugRenderer_DrawCylinder(this, matrix, halfHeight, radius, color, castShadow, drawMode);
    }

    public void DrawOpenCone(float3 top, float3 axis, float3 perpendicular, float halfAngle, float length, uint color,
        CastShadow castShadow = CastShadow.On, DrawMode drawMode = DrawMode.Solid)
    {
        Jolt.PInvoke.DebugRenderer_DrawOpenCone(this, top, axis, perpendicular, halfAngle, length, color, castShadow, drawMode);
    }

    public void DrawSwingConeLimits(in float4x4 matrix, float swingYHalfAngle, float swingZHalfAngle, float edgeLength, uint color,
        CastShadow castShadow = CastShadow.On, DrawMode drawMode = DrawMode.Solid)
    {
        Jolt.PInvoke.DebugRenderer_DrawSwingConeLimits(this, matrix, swingYHalfAngle, swingZHalfAngle, edgeLength, color, castShadow, drawMode);
    }

    public void DrawSwingPyramidLimits(in float4x4 matrix, float minSwingYAngle, float maxSwingYAngle, float minSwingZAngle, float maxSwingZAngle, float edgeLength,
        uint color, CastShadow castShadow = CastShadow.On, DrawMode drawMode = DrawMode.Solid)
    {
        Jolt.PInvoke.DebugRenderer_DrawSwingPyramidLimits(this, matrix, minSwingYAngle, maxSwingYAngle, minSwingZAngle, maxSwingZAngle, edgeLength, color, castShadow, drawMode);
    }

    public void DrawPie(float3 center, float radius, float3 normal, float3 axis, float minAngle, float maxAngle, uint color, CastShadow castShadow = CastShadow.On,
        DrawMode drawMode = DrawMode.Solid)
    {
        Jolt.PInvoke.DebugRenderer_DrawPie(this, center, radius, normal, axis, minAngle, maxAngle, color, castShadow, drawMode);
    }

    public void DrawTaperedCylinder(in float4x4 matrix, float top, float bottom, float topRadius, float bottomRadius, uint color,
        CastShadow castShadow = CastShadow.On, DrawMode drawMode = DrawMode.Solid)
    {
        Jolt.PInvoke.DebugRenderer_DrawTaperedCylinder(this, matrix, top, bottom, topRadius, bottomRadius, color, castShadow, drawMode);
    }

    /// <summary>
    /// fixed pins the string's first byte for the length of the call; the pointer is valid only
    /// inside this block, so the native side must not keep it. No encoding or terminator is added
    /// here.
    /// </summary>
    public unsafe void DrawText3D(float3 position, RefString8 @string, uint color, float height = 0.5f)
    {
        fixed (byte* str = &@string.GetPinnableReference())
        {
            Jolt.PInvoke.DebugRenderer_DrawText3D(this, position, str, color, height);
        }
    }

    /// <summary>
    /// The result just wraps the returned pointer; IsNull tells whether it is 0.
    /// </summary>
    public static DebugRenderer GetInstance()
    {
        return Jolt.PInvoke.DebugRenderer_GetInstance();
    }

    public static void SetInstance(DebugRenderer value)
    {
        Jolt.PInvoke.DebugRenderer_SetInstance(value);
    }

    /// <summary>
    /// required init forces every construction to set the pointer, and it can't change afterwards.
    /// </summary>
    public required Handle Pointer { get; init; }

    /// <summary>
    /// Null means exactly pointer value 0, so default(DebugRenderer) is null.
    /// </summary>
    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps any pointer unchecked; a null pointer gives a struct whose IsNull is true.
    /// </summary>
    public static unsafe implicit operator DebugRenderer(void* ptr)
    {
        return new DebugRenderer { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);

    /// <summary>
    /// Implicit values On = 0, Off = 1; reordering the members changes what the native side
    /// receives.
    /// </summary>
    public enum CastShadow
    {
        On,
        Off
    }

    /// <summary>
    /// CullBackFace = 0, CullFrontFace = 1, Off = 2; no method here takes it, but the recorder's
    /// GeometryBlob stores it.
    /// </summary>
    public enum CullMode
    {
        CullBackFace,
        CullFrontFace,
        Off
    }

    public enum DrawMode
    {
        Solid,
        Wireframe
    }

    /// <summary>
    /// Two floats at offsets 0 and 4 make an 8-byte block, in the order of DrawSwingConeLimits' two
    /// half-angle arguments.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct SwingConeLimits
    {
        [FieldOffset(0)]
        public float SwingYHalfAngle;

        [FieldOffset(4)]
        public float SwingZHalfAngle;
    }

    /// <summary>
    /// Four floats at 4-byte steps, 16 bytes, ordered min/max Y then min/max Z as in
    /// DrawSwingPyramidLimits.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct SwingPyramidLimits
    {
        [FieldOffset(0)]
        public float MinSwingYAngle;

        [FieldOffset(4)]
        public float MaxSwingYAngle;

        [FieldOffset(8)]
        public float MinSwingZAngle;

        [FieldOffset(12)]
        public float MaxSwingZAngle;
    }

    /// <summary>
    /// 16 bytes: the two heights, then the two radii, in the order DrawTaperedCylinder takes them
    /// after the matrix.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct TaperedCylinder
    {
        [FieldOffset(0)]
        public float Top;

        [FieldOffset(4)]
        public float Bottom;

        [FieldOffset(8)]
        public float TopRadius;

        [FieldOffset(12)]
        public float BottomRadius;
    }
}
