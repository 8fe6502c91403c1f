/*
 * NV external memory capabilities, using the same bits 1, 2 and 4.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkExternalMemoryFeatureFlagsNV : int
{
    None = 0,
    DedicatedOnlyBitNV = 1,
    ExportableBitNV = 2,
    ImportableBitNV = 4,
    FlagBitsMaxEnumNV = 2147483647,
}
