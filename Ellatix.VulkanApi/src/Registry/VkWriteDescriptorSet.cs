/*
 * Native descriptor write record: target set, binding, starting array element and count, then
 * three array pointers, of which Vulkan ignores those not matching DescriptorType.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public partial struct VkWriteDescriptorSet
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDescriptorSet DstSet;
    [FieldOffset(24)] public int DstBinding;
    [FieldOffset(28)] public int DstArrayElement;
    /// <summary>
    /// Whichever pointer is used must reach at least this many elements.
    /// </summary>
    [FieldOffset(32)] public int DescriptorCount;
    [FieldOffset(36)] public VkDescriptorType DescriptorType;
    [FieldOffset(40)] public unsafe VkDescriptorImageInfo* ImageInfo;
    [FieldOffset(48)] public unsafe VkDescriptorBufferInfo* BufferInfo;
    [FieldOffset(56)] public unsafe VkBufferView* TexelBufferView;

    public VkWriteDescriptorSet()
    {
        sType = VkStructureType.WriteDescriptorSet;
    }
}
