/*
 * Selects whether an indirect execution set holds pipelines (0) or shader objects (1).
 */
namespace Ellatix.VulkanApi;

public enum VkIndirectExecutionSetInfoTypeEXT 
{
    PipelinesEXT = 0,
    ShaderObjectsEXT = 1,
    MaxEnumEXT = 2147483647
}
