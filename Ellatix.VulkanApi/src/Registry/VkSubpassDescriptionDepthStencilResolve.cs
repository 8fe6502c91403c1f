/*
 * Chained through Next onto a subpass description to resolve depth and stencil. It holds a
 * separate resolve mode for each aspect and a pointer to the single resolve attachment reference.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkSubpassDescriptionDepthStencilResolve
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkResolveModeFlags DepthResolveMode;
    [FieldOffset(20)] public VkResolveModeFlags StencilResolveMode;
    [FieldOffset(24)] public unsafe VkAttachmentReference2* DepthStencilResolveAttachment;

    public VkSubpassDescriptionDepthStencilResolve()
    {
        sType = VkStructureType.SubpassDescriptionDepthStencilResolve;
    }
}
