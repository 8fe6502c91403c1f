/*
 * Wraps a native triangle-casting object by its pointer alone; it has no Dispose, so this struct
 * never frees the native object. Cast forwards a single triangle, its active-edge byte and
 * sub-shape ID to native code.
 */
using Ellatix.Interop;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt;
using System.Runtime.InteropServices.Marshalling;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CastConvexVsTriangles, CastConvexVsTriangles.Handle>))]
public readonly struct CastConvexVsTriangles : IInteropHandle<CastConvexVsTriangles.Handle, CastConvexVsTriangles>, INullable
{
    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull()
    {
        return Pointer.Value == 0;
    }

    public static unsafe implicit operator CastConvexVsTriangles(void* ptr) => new CastConvexVsTriangles { Pointer = new Handle((nint)ptr) };

    /// <summary>
    /// Process triangle
    /// </summary>
    public void Cast(float3 v0, float3 v1, float3 v2, byte activeEdges, uint subShapeID2)
    {
        PInvoke.CastConvexVsTriangles_Cast(this, v0, v1, v2, activeEdges, subShapeID2);
    }
}
