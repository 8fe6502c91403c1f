/*
 * Describes one indirect command sequence. Sequences lie IndirectStride bytes apart, and each is
 * decoded by the TokenCount tokens that Tokens points to, for the given stages and pipeline
 * layout.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkIndirectCommandsLayoutCreateInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkIndirectCommandsLayoutUsageFlagsEXT Flags;
    [FieldOffset(20)] public VkShaderStageFlags ShaderStages;
    [FieldOffset(24)] public int IndirectStride;
    [FieldOffset(32)] public VkPipelineLayout PipelineLayout;
    /// <summary>
    /// TokenCount sits at 40 and is padded so the Tokens pointer stays at the 8-byte offset 48.
    /// </summary>
    [FieldOffset(40)] public int TokenCount;
    [FieldOffset(48)] public unsafe VkIndirectCommandsLayoutTokenEXT* Tokens;

    public VkIndirectCommandsLayoutCreateInfoEXT()
    {
        sType = VkStructureType.IndirectCommandsLayoutCreateInfoEXT;
    }
}
