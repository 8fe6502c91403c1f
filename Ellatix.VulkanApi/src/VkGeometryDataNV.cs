using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying geometry data in a bottom-level acceleration structure.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 136)]
public struct VkGeometryDataNV
{
    /// <summary>
    /// No tag of its own; each nested record sets its own when this constructor runs field
    /// initialisers.
    /// </summary>
    [FieldOffset(0)] public VkGeometryTrianglesNV Triangles;
    /// <summary>
    /// Starts at 96 because the triangle record is exactly 96 bytes.
    /// </summary>
    [FieldOffset(96)] public VkGeometryAabbNV Aabbs;

    public VkGeometryDataNV()
    {
        Triangles = new VkGeometryTrianglesNV();
        Aabbs = new VkGeometryAabbNV();
    }
}
