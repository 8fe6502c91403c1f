/*
 * Extension methods that record image layout barriers into a command buffer. The older one builds
 * a single legacy barrier for a framebuffer attachment with empty access masks. The newer one
 * turns ImageTransition values into one synchronization2 barrier.
 */
using System;
using Ellatix.Numerics;
using Ellatix.VulkanApi;

namespace Valdetor.Rendering;

public static class CommandBufferEx
{
	[Obsolete("Use ImageTransition structs instead and or TransitionImages2")]
	public static void TransitionImage(this CommandBuffer commandBuffer, FramebufferAttachment attachment,
	                                   VkImageLayout oldLayout, VkImageLayout newLayout)
	{
		// Both access masks are zero and queue family ownership is not transferred, so this
		// barrier orders no memory accesses; it only changes the layout under an execution
		// dependency.
		VkImageMemoryBarrier imageMemoryBarrier = new VkImageMemoryBarrier
		{
			SrcAccessMask = 0,
			DstAccessMask = 0,
			OldLayout = oldLayout,
			NewLayout = newLayout,
			SrcQueueFamilyIndex = VkQueueFamilyIndices.Ignored,
			DstQueueFamilyIndex = VkQueueFamilyIndices.Ignored,
			Image = attachment.Image,
			SubresourceRange = attachment.SubresourceRange,
		};

		// Source and destination are both the fragment shader stage, so only fragment-shader work
		// is ordered around the layout change.
		commandBuffer.PipelineBarrier(VkPipelineStageFlags.FragmentShader, VkPipelineStageFlags.FragmentShader,
			0, ReadOnlySpan<VkMemoryBarrier>.Empty, ReadOnlySpan<VkBufferMemoryBarrier>.Empty,
			[imageMemoryBarrier]);
	}

	/// <summary>
	/// Records one synchronization2 barrier (vkCmdPipelineBarrier2) holding an image barrier per
	/// transition, in the order given.
	/// </summary>
	public static unsafe void TransitionImages2(this CommandBuffer commandBuffer, params ReadOnlySpan<ImageTransition> transitions)
	{
		// The stack memory lives until the method returns, which covers the barrier call below
		// that reads it.
		var barriers = stackalloc VkImageMemoryBarrier2[transitions.Length];
		for (var i = 0; i < transitions.Length; i++)
			barriers[i] = transitions[i].CreateBarrier2();

		// Only image barriers are supplied; memory and buffer barrier counts and the dependency
		// flags stay at their defaults.
		var dependencyInfo = new VkDependencyInfo
		{
			ImageMemoryBarrierCount = transitions.Length,
			ImageMemoryBarriers = barriers,
		};
		commandBuffer.PInvoke.vkCmdPipelineBarrier2.Invoke(commandBuffer.Handle, &dependencyInfo);
	}
}
