/*
 * Scope of a performance counter: command buffer (0), render pass (1) or command (2).
 */
namespace Ellatix.VulkanApi;

public enum VkPerformanceCounterScopeKHR 
{
    CommandBufferKHR = 0,
    RenderPassKHR = 1,
    CommandKHR = 2,
    MaxEnumKHR = 2147483647
}
