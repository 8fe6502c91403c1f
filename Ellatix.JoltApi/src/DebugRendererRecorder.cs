/*
 * Wraps a native recorder created over a StreamOut and exposes the same drawing calls as
 * DebugRenderer. Triangle, text, end-of-frame and destroy calls use recorder-specific native
 * functions, while every other drawing call bit-casts this struct to a DebugRenderer and reuses
 * that type's wrapper, so both paths hand over the same pointer. The nested Command enum gives
 * one-byte codes, and the blob structs give fixed sizes and explicit offsets for matrix, line and
 * triangle records.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Interop;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.JoltApi;

/// <summary>
/// Pointer is the sole stored value, just as in DebugRenderer, which is what lets the bit cast
/// between the two types work.
/// </summary>
[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<DebugRendererRecorder, DebugRendererRecorder.Handle>))]
public readonly struct DebugRendererRecorder : IDisposable, IInteropHandle<DebugRendererRecorder.Handle, DebugRendererRecorder>, INullable
{
    /// <summary>
    /// No managed reference to the stream is kept here, so its lifetime is left to the caller.
    /// </summary>
    public static DebugRendererRecorder Create(StreamOut stream)
    {
        return Jolt.PInvoke.DebugRendererRecorder_Create(stream);
    }

    /// <summary>
    /// Uses the DebugRenderer wrapper, not a recorder function; the cast reuses the same pointer.
    /// </summary>
    public void DrawLine(float3 from, float3 to, uint color)
    {
        ((DebugRenderer)this).DrawLine(from, to, color);
    }

    /// <summary>
    /// Unlike DebugRenderer.DrawTriangle, castShadow has no default here, and the call goes to the
    /// recorder's own native function.
    /// </summary>
    public void DrawTriangle(float3 v1, float3 v2, float3 v3, uint color, DebugRenderer.CastShadow castShadow)
    {
        Jolt.PInvoke.DebugRendererRecorder_DrawTriangle(this, v1, v2, v3, color, castShadow);
    }

    /// <summary>
    /// Same pinning as DebugRenderer.DrawText3D, valid only inside the fixed block; height has no
    /// default here, while the DebugRenderer version defaults to 0.5.
    /// </summary>
    public unsafe void DrawText3D(float3 position, RefString8 @string, uint color, float height)
    {
        fixed (byte* str = &@string.GetPinnableReference())
        {
            Jolt.PInvoke.DebugRendererRecorder_DrawText3D(this, position, str, color, height);
        }
    }

    /// <summary>
    /// A recorder-only native call, separate from NextFrame, which goes through the DebugRenderer
    /// path.
    /// </summary>
    public void EndFrame()
    {
        Jolt.PInvoke.DebugRendererRecorder_EndFrame(this);
    }

    /// <summary>
    /// Unsafe.BitCast copies this struct's bits into a DebugRenderer with no native call; it needs
    /// both types to be the same size, so adding a field to either breaks every forwarded method.
    /// </summary>
    public static implicit operator DebugRenderer(DebugRendererRecorder value)
    {
        return Unsafe.BitCast<DebugRendererRecorder, DebugRenderer>(value);
    }

    /// <summary>
    /// Copies share one pointer and Dispose can't clear it, so after disposal IsNull still returns
    /// false and other copies still refer to the destroyed object.
    /// </summary>
    public void Dispose()
    {
        Jolt.PInvoke.DebugRendererRecorder_Destroy(this);
    }

    public void NextFrame()
    {
        ((DebugRenderer)this).NextFrame();
    }

    /// <summary>
    /// This and the following Draw methods through DrawTaperedCylinder repeat DebugRenderer's
    /// signatures and defaults and forward through the same cast, so a default changed there should
    /// be changed here too.
    /// </summary>
    public void DrawWireBox(in AABox box, uint color)
    {
        ((DebugRenderer)this).DrawWireBox(box, color);
    }

    public void DrawWireBox(OrientedBox box, uint color)
    {
        ((DebugRenderer)this).DrawWireBox(box, color);
    }

    public void DrawWireBox(in float4x4 matrix, in AABox box, uint color)
    {
        ((DebugRenderer)this).DrawWireBox(matrix, box, color);
    }

    public void DrawMarker(float3 position, uint color, float size)
    {
        ((DebugRenderer)this).DrawMarker(position, color, size);
    }

    public void DrawArrow(float3 from, float3 to, uint color, float size)
    {
        ((DebugRenderer)this).DrawArrow(from, to, color, size);
    }

    public void DrawCoordinateSystem(in float4x4 transform, float size = 1.0f)
    {
        ((DebugRenderer)this).DrawCoordinateSystem(transform, size);
    }

    public void DrawPlane(float3 point, float3 normal, uint color, float size)
    {
        ((DebugRenderer)this).DrawPlane(point, normal, color, size);
    }

    public void DrawWireTriangle(float3 v1, float3 v2, float3 v3, uint color)
    {
        ((DebugRenderer)this).DrawWireTriangle(v1, v2, v3, color);
    }

    public void DrawWireSphere(float3 center, float radius, uint color, int level = 3)
    {
        ((DebugRenderer)this).DrawWireSphere(center, radius, color, level);
    }

    public void DrawWireUnitSphere(in float4x4 matrix, uint color, int level = 3)
    {
        ((DebugRenderer)this).DrawWireUnitSphere(matrix, color, level);
    }

    public void DrawBox(in AABox box, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On,
        DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawBox(box, color, castShadow, drawMode);
    }

    public void DrawBox(in float4x4 matrix, in AABox box, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On,
        DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawBox(matrix, box, color, castShadow, drawMode);
    }

    public void DrawSphere(float3 center, float radius, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On,
        DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawSphere(center, radius, color, castShadow, drawMode);
    }

    public void DrawUnitSphere(in float4x4 matrix, uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On,
        DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawUnitSphere(matrix, color, castShadow, drawMode);
    }

    public void DrawCapsule(in float4x4 matrix, float halfHeightOfCylinder, float radius, uint color,
        DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawCapsule(matrix, halfHeightOfCylinder, radius, color, castShadow, drawMode);
    }

    public void DrawCylinder(in float4x4 matrix, float halfHeight, float radius, uint color,
        DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawCylinder(matrix, halfHeight, radius, color, castShadow, drawMode);
    }

    public void DrawOpenCone(float3 top, float3 axis, float3 perpendicular, float halfAngle, float length, uint color,
        DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawOpenCone(top, axis, perpendicular, halfAngle, length, color, castShadow, drawMode);
    }

    public void DrawSwingConeLimits(in float4x4 matrix, float swingYHalfAngle, float swingZHalfAngle, float edgeLength, uint color,
        DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawSwingConeLimits(matrix, swingYHalfAngle, swingZHalfAngle, edgeLength, color, castShadow, drawMode);
    }

    public void DrawSwingPyramidLimits(in float4x4 matrix, float minSwingYAngle, float maxSwingYAngle, float minSwingZAngle, float maxSwingZAngle, float edgeLength,
        uint color, DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawSwingPyramidLimits(matrix, minSwingYAngle, maxSwingYAngle, minSwingZAngle, maxSwingZAngle, edgeLength, color, castShadow, drawMode);
    }

    public void DrawPie(float3 center, float radius, float3 normal, float3 axis, float minAngle, float maxAngle, uint color,
        DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawPie(center, radius, normal, axis, minAngle, maxAngle, color, castShadow, drawMode);
    }

    public void DrawTaperedCylinder(in float4x4 matrix, float top, float bottom, float topRadius, float bottomRadius, uint color,
        DebugRenderer.CastShadow castShadow = DebugRenderer.CastShadow.On, DebugRenderer.DrawMode drawMode = DebugRenderer.DrawMode.Solid)
    {
        ((DebugRenderer)this).DrawTaperedCylinder(matrix, top, bottom, topRadius, bottomRadius, color, castShadow, drawMode);
    }

    /// <summary>
    /// Set once at construction; default(DebugRendererRecorder) has pointer 0.
    /// </summary>
    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    /// <summary>
    /// Wraps any pointer unchecked; a null pointer gives a struct whose IsNull is true.
    /// </summary>
    public static unsafe implicit operator DebugRendererRecorder(void* ptr)
    {
        return new DebugRendererRecorder { Pointer = new Handle((nint)ptr) };
    }

    public record struct Handle(nint Value);

    /// <summary>
    /// Byte-backed, one byte per code: CreateBatch = 0, CreateBatchIndexed = 1, CreateGeometry = 2,
    /// EndFrame = 3.
    /// </summary>
    public enum Command : byte
    {
        CreateBatch,
        CreateBatchIndexed,
        CreateGeometry,
        EndFrame,
    }

    /// <summary>
    /// 96 bytes: a float4x4 filling 0–63, color and geometry ID at 64 and 68, then three int-sized
    /// enums at 72, 76 and 80; bytes 84 to 95 are padding.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 96)]
    public struct GeometryBlob
    {
        [FieldOffset(0)]
        public float4x4 ModelMatrix;

        [FieldOffset(64)]
        public uint ModelColor;

        [FieldOffset(68)]
        public uint GeometryID;

        [FieldOffset(72)]
        public DebugRenderer.CullMode CullMode;

        [FieldOffset(76)]
        public DebugRenderer.CastShadow CastShadow;

        [FieldOffset(80)]
        public DebugRenderer.DrawMode DrawMode;
    }

    /// <summary>
    /// Each float3 gets a 16-byte slot (0 and 16), so the color falls at 32 and the record is
    /// padded to 48 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public struct LineBlob
    {
        [FieldOffset(0)]
        public float3 From;

        [FieldOffset(16)]
        public float3 To;

        [FieldOffset(32)]
        public uint Color;
    }

    /// <summary>
    /// Three float3 at 16-byte steps, the color at 48 and the int-sized shadow flag at 52, padded
    /// to 64 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    public struct TriangleBlob
    {
        [FieldOffset(0)]
        public float3 V1;

        [FieldOffset(16)]
        public float3 V2;

        [FieldOffset(32)]
        public float3 V3;

        [FieldOffset(48)]
        public uint Color;

        [FieldOffset(52)]
        public DebugRenderer.CastShadow CastShadow;
    }
}
