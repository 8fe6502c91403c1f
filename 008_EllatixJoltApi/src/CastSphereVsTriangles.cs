using System.Runtime.CompilerServices;
using Ellatix.Interop;
using Ellatix.Numerics;

namespace Ellatix.JoltApi;

[InteropHandle]
public readonly partial struct CastSphereVsTriangles {
  /// <summary>
  /// The triangle is given by three vertices; activeEdges and subShapeID2 pass straight to the
  /// native cast unchanged.
  /// </summary>
  public void Cast(float3 v0, float3 v1, float3 v2, byte activeEdges, uint subShapeID2) =>
      Jolt.PInvoke.CastSphereVsTriangles_Cast(this, v0, v1, v2, activeEdges, subShapeID2);
}
