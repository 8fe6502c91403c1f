/*
 * Bit flags for shader stages, one bit each; for example, PsBitAMD | CsBitAMD is 65.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkGpaSqShaderStageFlagsAMD 
{
    None = 0,
    PsBitAMD = 1,
    VsBitAMD = 2,
    GsBitAMD = 4,
    EsBitAMD = 8,
    HsBitAMD = 16,
    LsBitAMD = 32,
    CsBitAMD = 64,
    FlagBitsMaxEnumAMD = 2147483647
}
