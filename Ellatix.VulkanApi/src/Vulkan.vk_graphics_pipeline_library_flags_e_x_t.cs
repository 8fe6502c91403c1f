/*
 * Bit flags for the four graphics pipeline library parts; all four together make 15.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkGraphicsPipelineLibraryFlagsEXT 
{
    None = 0,
    VertexInputInterfaceBitEXT = 1,
    PreRasterizationShadersBitEXT = 2,
    FragmentShaderBitEXT = 4,
    FragmentOutputInterfaceBitEXT = 8,
    FlagBitsMaxEnumEXT = 2147483647
}
