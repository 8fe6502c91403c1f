/*
 * Flags choosing which index buffer formats indirect command input accepts.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkIndirectCommandsInputModeFlagsEXT 
{
    None = 0,
    VulkanIndexBufferEXT = 1,
    DxgiIndexBufferEXT = 2,
    FlagBitsMaxEnumEXT = 2147483647
}
