/*
 * Query kinds. PipelineStatistics is 1, so a zeroed field matches none of these names.
 */
namespace Ellatix.VulkanApi;

public enum VkQueryType
{
    PipelineStatistics = 1,
    VideoEncodeFeedback = 1000299000,
    MaxEnum = 0x7FFFFFFF
}
