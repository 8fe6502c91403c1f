/*
 * Builds one VkSubmitInfo from spans and submits it with a fence. Both overloads check the span
 * lengths first, copy the raw handles out of the CommandBuffer wrappers into a stack array, and
 * pin the semaphore and stage-mask spans while the submit info points at them. The second overload
 * also chains a timeline semaphore info with one wait value per wait semaphore and one signal
 * value per signal semaphore.
 */
namespace Ellatix.VulkanApi.Abstractions;

public static class QueueExtensions
{
    public static unsafe void Submit(this Queue queue, Span<VkSemaphore> waitSemaphores, Span<VkPipelineStageFlags> waitDstStageMask, Span<CommandBuffer> commandBuffers, Span<VkSemaphore> signalSemaphores, VkFence fence)
    {
        // Vulkan reads one stage mask for each wait semaphore at the same index, so unequal
        // lengths throw before anything is submitted.
        if (waitDstStageMask.Length != waitSemaphores.Length)
        {
            throw new ArgumentException($"{nameof(waitDstStageMask)} must be the same length as {nameof(waitSemaphores)}", nameof(waitDstStageMask));
        }

        // The submit info needs a contiguous array of raw command buffer handles, which the
        // wrappers cannot provide directly.
        var cmdPtrs = stackalloc VkCommandBuffer[commandBuffers.Length];

        for (var i = 0; i < commandBuffers.Length; i++)
        {
            cmdPtrs[i] = commandBuffers[i].Handle;
        }
        
        // Pinning holds the spans' memory in place while the raw pointers sit in the submit info;
        // an empty span pins as a null pointer with a count of 0.
        fixed (VkSemaphore* waitSemaphoresPtr = &waitSemaphores.GetPinnableReference())
        fixed (VkPipelineStageFlags* waitDstStageMaskPtr = &waitDstStageMask.GetPinnableReference())
        fixed (VkSemaphore* signalSemaphoresPtr = &signalSemaphores.GetPinnableReference())
        {
            var submitInfo = new VkSubmitInfo
            {
                WaitSemaphoreCount = waitSemaphores.Length,
                WaitSemaphores = waitSemaphoresPtr,
                WaitDstStageMask = waitDstStageMaskPtr,
                CommandBufferCount = commandBuffers.Length,
                CommandBuffers = cmdPtrs,
                SignalSemaphoreCount = signalSemaphores.Length,
                SignalSemaphores = signalSemaphoresPtr
            };

            // The local struct is wrapped as a one-element span, so exactly one batch is
            // submitted.
            queue.Submit(new Span<VkSubmitInfo>(ref submitInfo), fence);
        }
    }

    public static unsafe void Submit(this Queue queue,
        Span<VkSemaphore> waitSemaphores,
        Span<VkPipelineStageFlags> waitDstStageMask,
        ReadOnlySpan<ulong> waitSemaphoreValues,
        Span<CommandBuffer> commandBuffers,
        Span<VkSemaphore> signalSemaphores,
        ReadOnlySpan<ulong> signalSemaphoreValues,
        VkFence fence)
    {
        if (waitDstStageMask.Length != waitSemaphores.Length)
        {
            throw new ArgumentException($"{nameof(waitDstStageMask)} must be the same length as {nameof(waitSemaphores)}", nameof(waitDstStageMask));
        }

        // Each wait semaphore needs a timeline value at the same index; the check below applies
        // the same rule to signals.
        if (waitSemaphoreValues.Length != waitSemaphores.Length)
        {
            throw new ArgumentException($"{nameof(waitSemaphoreValues)} must be the same length as {nameof(waitSemaphores)}", nameof(waitSemaphoreValues));
        }

        if (signalSemaphoreValues.Length != signalSemaphores.Length)
        {
            throw new ArgumentException($"{nameof(signalSemaphoreValues)} must be the same length as {nameof(signalSemaphores)}", nameof(signalSemaphoreValues));
        }

        var cmdPtrs = stackalloc VkCommandBuffer[commandBuffers.Length];

        for (var i = 0; i < commandBuffers.Length; i++)
        {
            cmdPtrs[i] = commandBuffers[i].Handle;
        }

        fixed (VkSemaphore* waitSemaphoresPtr = &waitSemaphores.GetPinnableReference())
        fixed (VkPipelineStageFlags* waitDstStageMaskPtr = &waitDstStageMask.GetPinnableReference())
        fixed (VkSemaphore* signalSemaphoresPtr = &signalSemaphores.GetPinnableReference())
        fixed (ulong* waitSemaphoreValuesPtr = &waitSemaphoreValues.GetPinnableReference())
        fixed (ulong* signalSemaphoreValuesPtr = &signalSemaphoreValues.GetPinnableReference())
        {
            // timelineInfo is a local inside the fixed block and submitInfo.Next points at it, so
            // both must stay in scope until queue.Submit returns.
            var timelineInfo = new VkTimelineSemaphoreSubmitInfo
            {
                WaitSemaphoreValueCount = waitSemaphoreValues.Length,
                WaitSemaphoreValues = (nint*)waitSemaphoreValuesPtr,
                SignalSemaphoreValueCount = signalSemaphoreValues.Length,
                SignalSemaphoreValues = (nint*)signalSemaphoreValuesPtr
            };

            var submitInfo = new VkSubmitInfo
            {
                Next = &timelineInfo,
                WaitSemaphoreCount = waitSemaphores.Length,
                WaitSemaphores = waitSemaphoresPtr,
                WaitDstStageMask = waitDstStageMaskPtr,
                CommandBufferCount = commandBuffers.Length,
                CommandBuffers = cmdPtrs,
                SignalSemaphoreCount = signalSemaphores.Length,
                SignalSemaphores = signalSemaphoresPtr
            };

            queue.Submit(new Span<VkSubmitInfo>(ref submitInfo), fence);
        }
    }
}
