/*
 * Selection bits for pipeline statistics queries, where None (0) selects no statistics.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkQueryPipelineStatisticFlags
{
    None = 0,
    FlagBitsMaxEnum = 0x7FFFFFFF
}
