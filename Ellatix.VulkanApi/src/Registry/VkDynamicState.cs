/*
 * Dynamic state codes as fixed native numbers; the large values must be kept exactly as written.
 */
namespace Ellatix.VulkanApi;

public enum VkDynamicState
{
    Viewport = 0,
    Scissor = 1,
    StencilReference = 8,
    DepthTestEnable = 1000267006,
    DepthWriteEnable = 1000267007,
    MaxEnum = 0x7FFFFFFF
}
