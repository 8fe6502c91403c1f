/*
 * The same flags and three counted arrays as VkRenderPassCreateInfo, but with the 2-suffixed
 * element types. It also holds a counted array of correlated view masks, 80 bytes in all, and its
 * type tag is set by the constructor.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 80)]
public partial struct VkRenderPassCreateInfo2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkRenderPassCreateFlags Flags;
    [FieldOffset(20)] public int AttachmentCount;
    [FieldOffset(24)] public unsafe VkAttachmentDescription2* Attachments;
    [FieldOffset(32)] public int SubpassCount;
    [FieldOffset(40)] public unsafe VkSubpassDescription2* Subpasses;
    [FieldOffset(48)] public int DependencyCount;
    [FieldOffset(56)] public unsafe VkSubpassDependency2* Dependencies;
    /// <summary>
    /// The number of int masks at CorrelatedViewMasks. When this count is zero, the pointer is not
    /// read as an array.
    /// </summary>
    [FieldOffset(64)] public int CorrelatedViewMaskCount;
    [FieldOffset(72)] public unsafe int* CorrelatedViewMasks;

    public VkRenderPassCreateInfo2()
    {
        sType = VkStructureType.RenderPassCreateInfo2;
    }
}
