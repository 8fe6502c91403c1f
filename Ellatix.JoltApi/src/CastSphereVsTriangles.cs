/*
 * Holds a native pointer in a value-type handle and forwards a cast against one triangle to the
 * native library; a zero pointer marks the handle as null.
 */
using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<CastSphereVsTriangles, CastSphereVsTriangles.Handle>))]
public readonly partial struct CastSphereVsTriangles : IInteropHandle<CastSphereVsTriangles.Handle, CastSphereVsTriangles>, INullable {
  /// <summary>
  /// Passes the three vertices, the edge byte and the sub-shape ID to native code unchanged;
  /// nothing comes back.
  /// </summary>
  public void Cast(float3 v0, float3 v1, float3 v2, byte activeEdges, uint subShapeID2) =>
      Jolt.PInvoke.CastSphereVsTriangles_Cast(this, v0, v1, v2, activeEdges, subShapeID2);

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator CastSphereVsTriangles(void* ptr) => new CastSphereVsTriangles { Pointer = new Handle((nint)ptr) };
}
