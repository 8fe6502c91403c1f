/*
 * Describes triangle geometry in a fixed 96-byte native layout, where vertex, index and transform
 * data each come as a buffer handle plus a byte offset.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying a triangle geometry in a bottom-level acceleration
/// structure.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 96)]
public unsafe struct VkGeometryTrianglesNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkBuffer VertexData;
    [FieldOffset(24)] public ByteSize64 VertexOffset;
    /// <summary>
    /// Offsets 36 to 39 are padding, so the 8-byte VertexStride starts aligned at 40.
    /// </summary>
    [FieldOffset(32)] public int VertexCount;
    [FieldOffset(40)] public ByteSize64 VertexStride;
    [FieldOffset(48)] public VkFormat VertexFormat;
    [FieldOffset(56)] public VkBuffer IndexData;
    [FieldOffset(64)] public ByteSize64 IndexOffset;
    [FieldOffset(72)] public int IndexCount;
    [FieldOffset(76)] public VkIndexType IndexType;
    [FieldOffset(80)] public VkBuffer TransformData;
    [FieldOffset(88)] public ByteSize64 TransformOffset;

    /// <summary>
    /// Only a call to new VkGeometryTrianglesNV() sets sType, while default values and fresh array
    /// elements leave it at zero.
    /// </summary>
    public VkGeometryTrianglesNV()
    {
        sType = VkStructureType.GeometryTrianglesNV;
    }
}
