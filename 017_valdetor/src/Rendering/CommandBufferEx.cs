using System;
using Ellatix.Numerics;
using Ellatix.VulkanApi;
using Ellatix.Glfw;

namespace Valdetor.Rendering;

public static class CommandBufferEx
{
	[Obsolete("Use ImageTransition structs instead and or TransitionImages2")]
	public static void TransitionImage(this CommandBuffer commandBuffer, FramebufferAttachment attachment,
	                                   VkImageLayout oldLayout, VkImageLayout newLayout)
	{
		// Both access masks are zero and both stages are FragmentShader, so this barrier changes
		// only the layout and orders nothing outside fragment work.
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

		commandBuffer.PipelineBarrier(VkPipelineStageFlags.FragmentShader, VkPipelineStageFlags.FragmentShader,
			0, ReadOnlySpan<VkMemoryBarrier>.Empty, ReadOnlySpan<VkBufferMemoryBarrier>.Empty,
			[imageMemoryBarrier]);
	}
}
