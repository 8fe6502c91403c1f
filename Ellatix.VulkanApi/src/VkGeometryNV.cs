using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying a geometry in a bottom-level acceleration structure.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 168)]
public unsafe struct VkGeometryNV
{
    /// <summary>
    /// Geometry spans 24 to 160, the 136 bytes of the data record.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkGeometryTypeKHR GeometryType;
    [FieldOffset(24)] public VkGeometryDataNV Geometry;
    /// <summary>
    /// Flags ends at 164; the size of 168 restores 8-byte alignment.
    /// </summary>
    [FieldOffset(160)] public VkGeometryFlagsKHR Flags;

    public VkGeometryNV()
    {
        Geometry = new VkGeometryDataNV();
        sType = VkStructureType.GeometryNV;
    }
}
