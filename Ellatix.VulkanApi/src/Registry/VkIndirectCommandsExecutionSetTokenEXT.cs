/*
 * Token payload that tells indirect execution which kind of execution set to switch, and for which
 * shader stages.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct VkIndirectCommandsExecutionSetTokenEXT
{
    [FieldOffset(0)] public VkIndirectExecutionSetInfoTypeEXT Type;
    [FieldOffset(4)] public VkShaderStageFlags ShaderStages;
}
