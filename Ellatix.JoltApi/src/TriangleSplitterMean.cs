/*
 * Wraps a native mean-based triangle splitter in a handle struct that holds only a pointer value.
 * Create pins the vertex and triangle spans for the length of one native call and gets back the
 * new object. The stats, split, range, vertex and triangle members cast the handle to
 * TriangleSplitter and forward to it, so they act on the same native object. Dispose destroys that
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<TriangleSplitterMean, TriangleSplitterMean.Handle>))]
public readonly struct TriangleSplitterMean : IDisposable, IInteropHandle<TriangleSplitterMean.Handle, TriangleSplitterMean>, INullable
{
    public required Handle Pointer { get; init; }

    public static unsafe TriangleSplitterMean Create(ReadOnlySpan<float3> vertices, ReadOnlySpan<IndexedTriangle> triangles)
    {
        // Both spans stay pinned only inside these blocks. An empty span yields a null pointer,
        // which the native side receives together with a count of 0.
        fixed (IndexedTriangle* pTriangles = &triangles.GetPinnableReference())
        fixed (float3* pVertices = &vertices.GetPinnableReference())
        {
            return PInvoke.TriangleSplitterMean_Create(pVertices, (nuint)vertices.Length, pTriangles, (nuint)triangles.Length);
        }
    }

    public void GetStats(ref TriangleSplitter.Stats stats) => ((TriangleSplitter)this).GetStats(ref stats);
    public bool Split(in TriangleSplitter.Range triangles, ref TriangleSplitter.Range left, ref TriangleSplitter.Range right) => ((TriangleSplitter)this).Split(in triangles, ref left, ref right);
    public static implicit operator TriangleSplitter(TriangleSplitterMean value) => Unsafe.BitCast<TriangleSplitterMean, TriangleSplitter>(value);
    /// <summary>
    /// Dispose calls the native destroy function directly, with no IsNull check and no reference
    /// counting, unlike the reference-counted handle types. A null handle is passed to the native
    /// side as it is.
    /// </summary>
    public void Dispose() => PInvoke.TriangleSplitterMean_Destroy(this);
    public TriangleSplitter.Range GetInitialRange() => ((TriangleSplitter)this).GetInitialRange();

    [return: Fixed]
    public ReadOnlySpan<float3> GetVertices() => ((TriangleSplitter)this).GetVertices();

    public IndexedTriangle GetTriangle(uint idx) => ((TriangleSplitter)this).GetTriangle(idx);

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator TriangleSplitterMean(void* ptr) => new TriangleSplitterMean { Pointer = new Handle((nint)ptr) };

    public record struct Handle(nint Value);
}
