using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure specifying the type of a graphics pipeline library.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkGraphicsPipelineLibraryCreateInfoEXT
{
    /// <summary>
    /// One 4-byte flags field after the header; the size of 24 includes 4 bytes of padding.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkGraphicsPipelineLibraryFlagsEXT Flags;

    public VkGraphicsPipelineLibraryCreateInfoEXT()
    {
        sType = VkStructureType.GraphicsPipelineLibraryCreateInfoEXT;
    }
}
