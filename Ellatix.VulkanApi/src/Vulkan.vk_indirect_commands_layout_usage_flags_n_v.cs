/*
 * NV indirect commands layout usage flags. UnorderedSequencesBitNV is 4 here but 2 in the EXT
 * enum, so don't cast between the two.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkIndirectCommandsLayoutUsageFlagsNV 
{
    None = 0,
    ExplicitPreprocessBitNV = 1,
    IndexedSequencesBitNV = 2,
    UnorderedSequencesBitNV = 4,
    FlagBitsMaxEnumNV = 2147483647
}
