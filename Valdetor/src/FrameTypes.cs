/*
 * Carries the outcome of acquiring a frame: FrameAcquireResult pairs a FrameResult with an
 * AcquiredFrame, and both structs deconstruct so callers can unpack the result, then the frame's
 * resources and command buffer.
 */
using Ellatix.VulkanApi;
using Ellatix.VulkanApi.Abstractions;

namespace Valdetor;

public struct FrameAcquireResult
{
    public FrameResult Result;
    public AcquiredFrame Value;

    public void Deconstruct(out FrameResult result, out AcquiredFrame value)
    {
        result = Result;
        value = Value;
    }
}

public readonly struct AcquiredFrame
{
    private readonly FrameResources frameResources;
    private readonly CommandBuffer cmdBuffer;

    public AcquiredFrame(FrameResources inFrameResources, CommandBuffer inCommandBuffer)
    {
        frameResources = inFrameResources;
        cmdBuffer = inCommandBuffer;
    }

    /// <summary>
    /// A default AcquiredFrame has null resources, so this getter, and Deconstruct through it,
    /// throws instead of returning null.
    /// </summary>
    public FrameResources Resources => frameResources ?? throw new NullReferenceException("inFrameResources");

    public CommandBuffer CommandBuffer => cmdBuffer;

    public void Deconstruct(out FrameResources resources, out CommandBuffer commandBuffer)
    {
        resources = Resources;
        commandBuffer = CommandBuffer;
    }
}
