/*
 * Abstracts a Vulkan rendering context: device, render pass, command pool, extent, viewport state
 * and per-frame resources. A frame is acquired with TryAcquireNextFrame and submitted with
 * TrySubmitFrame, whose overload adds extra wait semaphores with matching stages and extra signal
 * semaphores. FrameResult reports Success or NeedsResize, and Rebuild recreates the context's
 * resources.
 */
using Ellatix.Memory;
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor;

public interface IRenderContext : IDisposable
{
    void PollEvents();

    FrameAcquireResult TryAcquireNextFrame();

    DeviceEx GetDevice();

    VkRenderPass GetRenderPass();

    VkCommandPool GetCommandPool();

    FrameResult TrySubmitFrame();

    FrameResult TrySubmitFrame(
        Span<VkSemaphore> additionalWaitSemaphores,
        Span<VkPipelineStageFlags> additionalWaitStages,
        Span<VkSemaphore> additionalSignalSemaphores);

    VkExtent2D GetExtent();

    PtrOwner<VkPipelineViewportStateCreateInfo> GetViewportState();

    void Rebuild();

    int ImageCount { get; }

    int FramesInFlight { get; }

    FrameResources[] FrameResources { get; }
}

public enum FrameResult
{
    Success,
    NeedsResize
}
