/*
 * Eight-byte union: every member sits at offset 0, so writing one overwrites the others, and only
 * the member that matches the descriptor type in VkDescriptorGetInfoEXT is meaningful.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe struct VkDescriptorDataEXT {
    [FieldOffset(0)] public VkSampler* Sampler;
    [FieldOffset(0)] public VkDescriptorImageInfo* CombinedImageSampler;
    [FieldOffset(0)] public VkDescriptorImageInfo* InputAttachmentImage;
    [FieldOffset(0)] public VkDescriptorImageInfo* SampledImage;
    [FieldOffset(0)] public VkDescriptorImageInfo* StorageImage;
    [FieldOffset(0)] public VkDescriptorAddressInfoEXT* UniformTexelBuffer;
    [FieldOffset(0)] public VkDescriptorAddressInfoEXT* StorageTexelBuffer;
    [FieldOffset(0)] public VkDescriptorAddressInfoEXT* UniformBuffer;
    [FieldOffset(0)] public VkDescriptorAddressInfoEXT* StorageBuffer;
    /// <summary>
    /// Unlike the other members, this is a device address value, not a pointer to an info struct.
    /// </summary>
    [FieldOffset(0)] public VkDeviceAddress AccelerationStructure;

    public VkDescriptorDataEXT() { }
}
