/*
 * Wraps a native AABB tree builder behind a pointer-sized handle: Create obtains one from a
 * TriangleSplitter, GetTriangles exposes its triangle array as a span without copying, and Dispose
 * destroys it. Copies of the struct share the handle, so dispose exactly once and use any span
 * before that.
 */
using System.Runtime.InteropServices.Marshalling;
using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;
using static Ellatix.JoltApi.Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<AABBTreeBuilder, Handle>))]
public readonly partial struct AABBTreeBuilder : IDisposable, IInteropHandle<AABBTreeBuilder.Handle, AABBTreeBuilder>, INullable
{
    public static AABBTreeBuilder Create(TriangleSplitter splitter, uint maxTrianglesPerLeaf = 16)
        => PInvoke.AABBTreeBuilder_Create(splitter, maxTrianglesPerLeaf);

    [return: Fixed]
    public partial ReadOnlySpan<IndexedTriangle> GetTriangles();
    public partial void Dispose();

    public partial ReadOnlySpan<IndexedTriangle> GetTriangles()
    {
        PInvoke.AABBTreeBuilder_GetTriangles(this, out var result);
        unsafe
        {
            // The checked cast throws OverflowException if the native count exceeds int.MaxValue,
            // rather than producing a negative span length.
            return new ReadOnlySpan<IndexedTriangle>((void*)result.Data, checked((int)result.Count));
        }
    }

    public partial void Dispose() => PInvoke.AABBTreeBuilder_Destroy(this);

    public record struct Handle(nint Value);

    public required Handle Pointer { get; init; }

    public bool IsNull() => Pointer.Value == 0;

    public static unsafe implicit operator AABBTreeBuilder(void* ptr) => new AABBTreeBuilder { Pointer = new Handle((nint)ptr) };
}
