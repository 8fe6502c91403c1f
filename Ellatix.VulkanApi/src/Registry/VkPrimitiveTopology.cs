/*
 * Primitive topologies for input assembly. POINT_LIST is 0, the value of a zeroed field.
 */
namespace Ellatix.VulkanApi;

public enum VkPrimitiveTopology
{
    POINT_LIST = 0,
    LINE_LIST = 1,
    LINE_STRIP = 2,
    TRIANGLE_LIST = 3,
    TRIANGLE_STRIP = 4,
    PATCH_LIST = 10,
    MaxEnum = 0x7FFFFFFF
}
