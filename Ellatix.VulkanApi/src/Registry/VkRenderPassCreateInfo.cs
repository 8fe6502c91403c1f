/*
 * A 64-byte render pass description made of three counted arrays: attachments, subpasses and
 * dependencies. Each array is a 32-bit count followed by an 8-byte-aligned pointer.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public partial struct VkRenderPassCreateInfo
{
    /// <summary>
    /// Readonly and internal, so code outside this assembly cannot change the tag. A
    /// default(VkRenderPassCreateInfo) skips the constructor and leaves the tag at zero.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkRenderPassCreateFlags Flags;
    [FieldOffset(20)] public int AttachmentCount;
    [FieldOffset(24)] public unsafe VkAttachmentDescription* Attachments;
    [FieldOffset(32)] public int SubpassCount;
    [FieldOffset(40)] public unsafe VkSubpassDescription* Subpasses;
    [FieldOffset(48)] public int DependencyCount;
    [FieldOffset(56)] public unsafe VkSubpassDependency* Dependencies;

    public VkRenderPassCreateInfo()
    {
        sType = VkStructureType.RenderPassCreateInfo;
    }
}
