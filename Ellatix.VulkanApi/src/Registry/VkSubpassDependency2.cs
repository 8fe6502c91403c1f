/*
 * The tagged form of VkSubpassDependency. The same seven fields are shifted to start at byte 16,
 * after the type tag and chain pointer, and a view offset follows at 44.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkSubpassDependency2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int SrcSubpass;
    [FieldOffset(20)] public int DstSubpass;
    [FieldOffset(24)] public VkPipelineStageFlags SrcStageMask;
    [FieldOffset(28)] public VkPipelineStageFlags DstStageMask;
    [FieldOffset(32)] public VkAccessFlags SrcAccessMask;
    [FieldOffset(36)] public VkAccessFlags DstAccessMask;
    [FieldOffset(40)] public VkDependencyFlags DependencyFlags;
    /// <summary>
    /// ViewOffset fills the last four bytes, ending exactly at the declared size of 48.
    /// </summary>
    [FieldOffset(44)] public int ViewOffset;

    public VkSubpassDependency2()
    {
        sType = VkStructureType.SubpassDependency2;
    }
}
