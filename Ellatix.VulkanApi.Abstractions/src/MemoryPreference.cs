/*
 * Byte-sized memory preference, with None as zero, then GPU-preferred and CPU-preferred memory.
 */
namespace Ellatix.VulkanApi.Abstractions;

public enum MemoryPreference : byte
{
    None = 0,
    PreferGpu = 1,
    PreferCpu = 2
}
