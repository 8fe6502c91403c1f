/*
 * Packs one descriptor-set binding: the stages and layout, the first set number, an array of sets
 * and an array of dynamic offsets, each array given as a count followed by a pointer.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkBindDescriptorSetsInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkShaderStageFlags StageFlags;

    [FieldOffset(24)] public VkPipelineLayout Layout;

    /// <summary>UInt32.</summary>
    [FieldOffset(32)] public int FirstSet;

    /// <summary>UInt32.</summary>
    [FieldOffset(36)] public int DescriptorSetCount;

    /// <summary>{DescriptorSetCount}.</summary>
    [FieldOffset(40)] public unsafe VkDescriptorSet* DescriptorSets;

    /// <summary>UInt32.</summary>
    [FieldOffset(48)] public int DynamicOffsetCount;

    /// <summary>{DynamicOffsetCount}.</summary>
    [FieldOffset(56)] public unsafe int* DynamicOffsets;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindDescriptorSetsInfo()
    {
        Next = default(void*);
        StageFlags = VkShaderStageFlags.None;
        Layout = default(VkPipelineLayout);
        FirstSet = 0;
        // With FirstSet 2 and DescriptorSetCount 3, the three sets pointed at fill set numbers 2,
        // 3 and 4; both arrays start empty here.
        DescriptorSetCount = 0;
        DescriptorSets = default(VkDescriptorSet*);
        DynamicOffsetCount = 0;
        DynamicOffsets = default(int*);
        sType = VkStructureType.BindDescriptorSetsInfo;
    }
}
