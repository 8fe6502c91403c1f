/*
 * IDscSet pairs a descriptor set with its layout. FramebufferAttachment bundles an image with its
 * view, backing memory, format, subresource range and an ImGui texture reference.
 */
using Ellatix.VulkanApi;

namespace Valdetor.Rendering;

public interface IDscSet
{
    Ellatix.VulkanApi.Abstractions.DescriptorSetLayoutEx Dsl { get; }
    VkDescriptorSet                                     Ds  { get; }
}

public struct FramebufferAttachment
{
    public VkFormat          Format;
    public VkImage           Image;
    public VkImageView       ImageView;
    public VkDeviceMemory    Memory;
    public VkImageSubresourceRange SubresourceRange;
    public Ellatix.ImGuiApi.ImTextureRef imGuiPtr;
}
