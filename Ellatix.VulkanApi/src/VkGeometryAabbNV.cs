using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying an axis-aligned bounding box geometry in a bottom-level
/// acceleration structure.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkGeometryAabbNV
{
    /// <summary>
    /// NumAABBs and Stride share 24 to 31, letting Offset start aligned at 32.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkBuffer AabbData;
    [FieldOffset(24)] public int NumAABBs;
    /// <summary>
    /// Byte distance between successive boxes in AabbData.
    /// </summary>
    [FieldOffset(28)] public int Stride;
    [FieldOffset(32)] public ByteSize64 Offset;

    public VkGeometryAabbNV()
    {
        sType = VkStructureType.GeometryAabbNV;
    }
}
