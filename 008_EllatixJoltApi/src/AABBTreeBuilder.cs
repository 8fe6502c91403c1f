using System.Runtime.InteropServices.Marshalling;
using Ellatix.Attributes;
using Ellatix.Interop;
using Ellatix.Numerics;
using Jolt;

namespace Ellatix.JoltApi;

[InteropHandle]
[NativeMarshalling(typeof(InteropHandleMarshaller<AABBTreeBuilder, Handle>))]
public readonly partial struct AABBTreeBuilder : IDisposable
{
    /// <summary>
    /// Default of 16 caps how many triangles one leaf may hold; the splitter decides where nodes
    /// divide.
    /// </summary>
    public static AABBTreeBuilder Create(TriangleSplitter splitter, uint maxTrianglesPerLeaf = 16)
        => PInvoke.AABBTreeBuilder_Create(splitter, maxTrianglesPerLeaf);

    /// <summary>
    /// The span points at storage owned by the native builder, so read it before Dispose and do not
    /// keep it after.
    /// </summary>
    [return: Fixed]
    public partial ReadOnlySpan<IndexedTriangle> GetTriangles();
    public partial void Dispose();
}
