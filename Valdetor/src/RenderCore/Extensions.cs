using Ellatix.Numerics;
using Ellatix.VulkanApi.Abstractions;

namespace RenderCore;

/// <summary>
/// Extension forms of the VkUtils command helpers.
/// </summary>
public static class Extensions
{
    public static void SetViewportSize(this CommandBuffer commandBuffer, int2 viewportSize)
        => VkUtils.SetViewportSize(commandBuffer, viewportSize);
}
