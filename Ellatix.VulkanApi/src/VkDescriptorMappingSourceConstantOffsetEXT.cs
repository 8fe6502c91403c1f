/*
 * Plain 24-byte struct of heap offsets and array strides for descriptors and samplers, plus a
 * pointer to an embedded sampler description, packed with no padding.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDescriptorMappingSourceConstantOffsetEXT {
    [FieldOffset(0)] public int HeapOffset;
    [FieldOffset(4)] public int HeapArrayStride;
    [FieldOffset(8)] public VkSamplerCreateInfo* EmbeddedSampler;
    [FieldOffset(16)] public int SamplerHeapOffset;
    [FieldOffset(20)] public int SamplerHeapArrayStride;

    public VkDescriptorMappingSourceConstantOffsetEXT() { }
}
