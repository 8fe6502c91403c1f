/*
 * Usage flags for an EXT indirect commands layout, using bits 1 and 2.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkIndirectCommandsLayoutUsageFlagsEXT 
{
    None = 0,
    ExplicitPreprocessBitEXT = 1,
    UnorderedSequencesBitEXT = 2,
    FlagBitsMaxEnumEXT = 2147483647
}
