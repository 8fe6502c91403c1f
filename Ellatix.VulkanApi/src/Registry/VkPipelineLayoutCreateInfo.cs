/*
 * Describes a pipeline layout as SetLayoutCount descriptor set layouts and PushConstantRangeCount
 * push-constant ranges, each read through the pointer that follows its count.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkPipelineLayoutCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkPipelineLayoutCreateFlags Flags;
    [FieldOffset(20)] public int SetLayoutCount;
    [FieldOffset(24)] public unsafe VkDescriptorSetLayout* SetLayouts;
    /// <summary>
    /// The second count ends at 36 and is padded so PushConstantRanges sits at 40.
    /// </summary>
    [FieldOffset(32)] public int PushConstantRangeCount;
    [FieldOffset(40)] public unsafe VkPushConstantRange* PushConstantRanges;

    public VkPipelineLayoutCreateInfo()
    {
        sType = VkStructureType.PipelineLayoutCreateInfo;
    }
}
