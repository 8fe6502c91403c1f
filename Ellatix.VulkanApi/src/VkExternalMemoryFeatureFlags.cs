/*
 * External memory capabilities as bits: dedicated-only 1, exportable 2, importable 4, each with a
 * KHR alias.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkExternalMemoryFeatureFlags : int
{
    None = 0,
    DedicatedOnlyBit = 1,
    ExportableBit = 2,
    ImportableBit = 4,
    DedicatedOnlyBitKHR = 1,
    ExportableBitKHR = 2,
    ImportableBitKHR = 4,
    FlagBitsMaxEnum = 2147483647,
}
