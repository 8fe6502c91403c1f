/*
 * Declares unmanaged mirrors of Vulkan descriptor-set, descriptor-pool, update-template,
 * descriptor-mapping and device-creation structures so they can be passed by pointer to native
 * Vulkan calls. Each struct pins every field to an explicit byte offset and a fixed total size
 * matching the 64-bit native layout, including the padding a C compiler inserts so 8-byte pointers
 * and handles stay aligned. Structs with an sType field get it from a field initializer, which
 * runs only through the parameterless constructor. Extension structs are linked through Next
 * pointers. Pointer fields refer to caller-owned arrays whose lengths sit in neighbouring count
 * fields and must stay alive for the native call.
 */
using System.Runtime.InteropServices;

// ReSharper disable once CheckNamespace
namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe partial struct VkDescriptorSetLayoutCreateInfo
{
    /// <summary>
    /// sType is set by its initializer and is internal and readonly, so code outside this assembly
    /// cannot retag the struct; the native side reads this value to recognise the structure,
    /// including when it is reached through another struct's Next chain.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DescriptorSetLayoutCreateInfo;

    /// <summary>
    /// Next heads an optional chain of extension structures; it stays null unless the caller links
    /// one, and the linked struct must remain valid until the native call returns.
    /// </summary>
    [FieldOffset(8)]
    public void* Next;

    [FieldOffset(16)]
    public VkDescriptorSetLayoutCreateFlags Flags;

    [FieldOffset(20)]
    public int BindingCount;

    /// <summary>
    /// BindingCount tells the native side how many VkDescriptorSetLayoutBinding entries to read
    /// from Bindings, so a count of 0 reads none. The 4-byte Flags and 4-byte count fill bytes
    /// 16–23, so the pointer lands aligned at 24 and the total is 32.
    /// </summary>
    [FieldOffset(24)]
    public VkDescriptorSetLayoutBinding* Bindings;

    /// <summary>
    /// This empty constructor is what runs the sType initializer: new
    /// VkDescriptorSetLayoutCreateInfo() is tagged, whereas default(...) or a newly allocated array
    /// element is not and keeps sType at zero. The same holds for every struct below with an sType
    /// field.
    /// </summary>
    public VkDescriptorSetLayoutCreateInfo()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkDescriptorSetLayoutSupport
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DescriptorSetLayoutSupport;

    [FieldOffset(8)]
    public void* Next;

    /// <summary>
    /// Supported is written by the implementation when this struct is passed as query output; it
    /// occupies bytes 16–19, and the last 4 bytes up to Size 24 are tail padding.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 Supported;

    public VkDescriptorSetLayoutSupport()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkDescriptorSetLayoutBinding
{
    [FieldOffset(0)]
    public int Binding;

    [FieldOffset(4)]
    public VkDescriptorType DescriptorType;

    /// <summary>
    /// DescriptorCount is the array length of this binding; when ImmutableSamplers is non-null, it
    /// is read as that many VkSampler entries.
    /// </summary>
    [FieldOffset(8)]
    public int DescriptorCount;

    [FieldOffset(12)]
    public VkShaderStageFlags StageFlags;

    [FieldOffset(16)]
    public VkSampler* ImmutableSamplers;

    public VkDescriptorSetLayoutBinding()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct VkDescriptorPoolSize
{
    /// <summary>
    /// Plain 8-byte element of the array that VkDescriptorPoolCreateInfo.PoolSizes points to; it
    /// has no sType or Next because it is never chained.
    /// </summary>
    [FieldOffset(0)]
    public VkDescriptorType Type;

    [FieldOffset(4)]
    public int DescriptorCount;

    public VkDescriptorPoolSize()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe partial struct VkDescriptorPoolCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DescriptorPoolCreateInfo;

    [FieldOffset(8)]
    public void* Next;

    [FieldOffset(16)]
    public VkDescriptorPoolCreateFlags Flags;

    /// <summary>
    /// MaxSets limits how many sets the pool can hand out, separately from the per-type descriptor
    /// totals given in PoolSizes.
    /// </summary>
    [FieldOffset(20)]
    public int MaxSets;

    [FieldOffset(24)]
    public int PoolSizeCount;

    /// <summary>
    /// PoolSizeCount ends at byte 28, so bytes 28–31 are padding and the pointer starts at 32,
    /// giving the total of 40.
    /// </summary>
    [FieldOffset(32)]
    public VkDescriptorPoolSize* PoolSizes;

    public VkDescriptorPoolCreateInfo()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkDescriptorPoolInlineUniformBlockCreateInfo
{
    [FieldOffset(0)] 
    internal readonly VkStructureType sType = VkStructureType.DescriptorPoolInlineUniformBlockCreateInfo;

    [FieldOffset(8)] 
    public void* Next;

    /// <summary>
    /// This struct is chained through a pool create info's Next; the count occupies bytes 16–19,
    /// and 4 tail bytes pad it to 24.
    /// </summary>
    [FieldOffset(16)] 
    public int MaxInlineUniformBlockBindings;

    public VkDescriptorPoolInlineUniformBlockCreateInfo()
    {
    }
}


[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe partial struct VkDescriptorSetAllocateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DescriptorSetAllocateInfo;

    [FieldOffset(8)]
    public void* Next;

    [FieldOffset(16)]
    public VkDescriptorPool DescriptorPool;

    [FieldOffset(24)]
    public int DescriptorSetCount;

    /// <summary>
    /// SetLayouts must point to DescriptorSetCount layout handles, one for each set the allocation
    /// writes out; the count at 24 is followed by 4 padding bytes so the pointer sits at 32.
    /// </summary>
    [FieldOffset(32)]
    public VkDescriptorSetLayout* SetLayouts;

    public VkDescriptorSetAllocateInfo()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe partial struct VkDescriptorSetLayoutBindingFlagsCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DescriptorSetLayoutBindingFlagsCreateInfo;

    [FieldOffset(8)]
    public void* Next;

    [FieldOffset(16)]
    public int BindingCount;

    /// <summary>
    /// BindingFlags holds one flags value per entry, and BindingCount gives how many are read.
    /// </summary>
    [FieldOffset(24)]
    public VkDescriptorBindingFlags* BindingFlags;

    public VkDescriptorSetLayoutBindingFlagsCreateInfo()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe partial struct VkDescriptorSetVariableDescriptorCountAllocateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DescriptorSetVariableDescriptorCountAllocateInfo;

    [FieldOffset(8)]
    public void* Next;

    [FieldOffset(16)]
    public int DescriptorSetCount;

    /// <summary>
    /// DescriptorCounts holds one int per set being allocated, giving the length of that set's
    /// variable-sized binding; DescriptorSetCount says how many ints are read.
    /// </summary>
    [FieldOffset(24)]
    public int* DescriptorCounts;

    public VkDescriptorSetVariableDescriptorCountAllocateInfo()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkDescriptorSetVariableDescriptorCountLayoutSupport
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DescriptorSetVariableDescriptorCountLayoutSupport;

    [FieldOffset(8)]
    public void* Next;

    /// <summary>
    /// Output field: the implementation fills it when this struct is chained into
    /// VkDescriptorSetLayoutSupport.Next during a support query.
    /// </summary>
    [FieldOffset(16)]
    public int MaxVariableDescriptorCount;

    public VkDescriptorSetVariableDescriptorCountLayoutSupport()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe partial struct VkDescriptorUpdateTemplateCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DescriptorUpdateTemplateCreateInfo;

    [FieldOffset(8)]
    public void* Next;

    [FieldOffset(16)]
    public VkFlags Flags;

    [FieldOffset(20)]
    public int DescriptorUpdateEntryCount;

    [FieldOffset(24)]
    public VkDescriptorUpdateTemplateEntry* DescriptorUpdateEntries;

    /// <summary>
    /// After the 8-byte entries pointer at 24, the 4-byte TemplateType at 32 is padded so
    /// DescriptorSetLayout starts at 40. PipelineBindPoint at 48 is padded the same way to 56. Set
    /// ends at 68, and 4 tail bytes make 72.
    /// </summary>
    [FieldOffset(32)]
    public VkDescriptorUpdateTemplateType TemplateType;

    [FieldOffset(40)]
    public VkDescriptorSetLayout DescriptorSetLayout;

    [FieldOffset(48)]
    public VkPipelineBindPoint PipelineBindPoint;

    [FieldOffset(56)]
    public VkPipelineLayout PipelineLayout;

    [FieldOffset(64)]
    public int Set;

    public VkDescriptorUpdateTemplateCreateInfo()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe partial struct VkDescriptorUpdateTemplateEntry
{
    [FieldOffset(0)]
    public int DstBinding;

    [FieldOffset(4)]
    public int DstArrayElement;

    [FieldOffset(8)]
    public int DescriptorCount;

    [FieldOffset(12)]
    public VkDescriptorType DescriptorType;

    /// <summary>
    /// Offset and Stride are byte counts into the host data block supplied when the template is
    /// applied. For example, Offset 16, Stride 32 and DescriptorCount 3 read the three descriptor
    /// records at bytes 16, 48 and 80.
    /// </summary>
    [FieldOffset(16)]
    public nuint Offset;

    [FieldOffset(24)]
    public nuint Stride;

    public VkDescriptorUpdateTemplateEntry()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe partial struct VkDeviceAddressBindingCallbackDataEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DeviceAddressBindingCallbackDataEXT;

    [FieldOffset(8)]
    public void* Next;

    [FieldOffset(16)]
    public VkDeviceAddressBindingFlagsEXT Flags;

    /// <summary>
    /// Flags fill bytes 16–19, so BaseAddress starts at the aligned offset 24, followed by Size at
    /// 32 and BindingType at 40 for a total of 48.
    /// </summary>
    [FieldOffset(24)]
    public VkDeviceAddress BaseAddress;

    [FieldOffset(32)]
    public ByteSize64 Size;

    [FieldOffset(40)]
    public VkDeviceAddressBindingTypeEXT BindingType;

    public VkDeviceAddressBindingCallbackDataEXT()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 16)]
public unsafe partial struct VkDeviceAddressRangeKHR
{
    /// <summary>
    /// A bare 16-byte address range with no sType or Next, used by value inside other structures.
    /// </summary>
    [FieldOffset(0)]
    public VkDeviceAddress Address;

    [FieldOffset(8)]
    public ByteSize64 Size;

    public VkDeviceAddressRangeKHR()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkDeviceBufferMemoryRequirements
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DeviceBufferMemoryRequirements;

    [FieldOffset(8)]
    public void* Next;

    /// <summary>
    /// CreateInfo points to a buffer description so memory requirements can be queried for a buffer
    /// that has not been created; only the pointer is stored.
    /// </summary>
    [FieldOffset(16)]
    public VkBufferCreateInfo* CreateInfo;

    public VkDeviceBufferMemoryRequirements()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 72)]
public unsafe partial struct VkDeviceCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DeviceCreateInfo;

    [FieldOffset(8)]
    public void* Next;

    [FieldOffset(16)]
    public VkFlags Flags;

    [FieldOffset(20)]
    public int QueueCreateInfoCount;

    [FieldOffset(24)]
    public VkDeviceQueueCreateInfo* QueueCreateInfos;

    [FieldOffset(32)]
    public int EnabledLayerCount;

    /// <summary>
    /// Each name array is read as EnabledLayerCount or EnabledExtensionCount pointers, each
    /// pointing to a null-terminated byte string. Both counts are 4 bytes followed by padding,
    /// which places the pointer arrays at 40 and 56.
    /// </summary>
    [FieldOffset(40)]
    public byte** ppEnabledLayerNames;

    [FieldOffset(48)]
    public int EnabledExtensionCount;

    [FieldOffset(56)]
    public byte** ppEnabledExtensionNames;

    /// <summary>
    /// EnabledFeatures may be left null; this pointer ends at byte 72, the declared size.
    /// </summary>
    [FieldOffset(64)]
    public VkPhysicalDeviceFeatures* EnabledFeatures;

    public VkDeviceCreateInfo()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe partial struct VkDeviceDeviceMemoryReportCreateInfoEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DeviceDeviceMemoryReportCreateInfoEXT;

    [FieldOffset(8)]
    public void* Next;

    [FieldOffset(16)]
    public VkFlags Flags;

    /// <summary>
    /// The callback pointer starts at 24 after 4-byte Flags and padding. UserData is an opaque
    /// pointer stored alongside the callback.
    /// </summary>
    [FieldOffset(24)]
    public PfnVkDeviceMemoryReportCallbackEXT PfnUserCallback;

    [FieldOffset(32)]
    public void* UserData;

    public VkDeviceDeviceMemoryReportCreateInfoEXT()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkDeviceDiagnosticsConfigCreateInfoNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DeviceDiagnosticsConfigCreateInfoNV;

    [FieldOffset(8)]
    public void* Next;

    /// <summary>
    /// Only a 4-byte Flags payload follows the header; the remaining bytes up to 24 are padding.
    /// </summary>
    [FieldOffset(16)]
    public VkDeviceDiagnosticsConfigFlagsNV Flags;

    public VkDeviceDiagnosticsConfigCreateInfoNV()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 96)]
public unsafe partial struct VkDescriptorSetAndBindingMappingEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DescriptorSetAndBindingMappingEXT;

    [FieldOffset(8)]
    public void* Next;

    [FieldOffset(16)]
    public int DescriptorSet;

    [FieldOffset(20)]
    public int FirstBinding;

    [FieldOffset(24)]
    public int BindingCount;

    [FieldOffset(28)]
    public VkSpirvResourceTypeFlagsEXT ResourceMask;

    /// <summary>
    /// Source chooses which overlapping member of SourceData is meaningful. SourceData begins at 40
    /// and spans 56 bytes, which gives Size 96.
    /// </summary>
    [FieldOffset(32)]
    public VkDescriptorMappingSourceEXT Source;

    [FieldOffset(40)]
    public VkDescriptorMappingSourceDataEXT SourceData;

    public VkDescriptorSetAndBindingMappingEXT()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe partial struct VkDescriptorMappingSourceDataEXT
{
    /// <summary>
    /// Every member starts at offset 0, so this is a union: writing one member overwrites the bytes
    /// of the others. Size 56 equals its largest member, VkDescriptorMappingSourceIndirectIndexEXT.
    /// Only the member that matches the enclosing Source should be read.
    /// </summary>
    [FieldOffset(0)]
    public VkDescriptorMappingSourceConstantOffsetEXT ConstantOffset;

    [FieldOffset(0)]
    public VkDescriptorMappingSourcePushIndexEXT PushIndex;

    [FieldOffset(0)]
    public VkDescriptorMappingSourceIndirectIndexEXT IndirectIndex;

    [FieldOffset(0)]
    public VkDescriptorMappingSourceIndirectIndexArrayEXT IndirectIndexArray;

    [FieldOffset(0)]
    public VkDescriptorMappingSourceHeapDataEXT HeapData;

    /// <summary>
    /// The single-Int32 members cover only the first 4 bytes; the remaining bytes keep whatever a
    /// previous write to a larger member left there.
    /// </summary>
    [FieldOffset(0)]
    public Int32 PushDataOffset;

    [FieldOffset(0)]
    public Int32 PushAddressOffset;

    [FieldOffset(0)]
    public VkDescriptorMappingSourceIndirectAddressEXT IndirectAddress;

    [FieldOffset(0)]
    public VkDescriptorMappingSourceShaderRecordIndexEXT ShaderRecordIndex;

    [FieldOffset(0)]
    public Int32 ShaderRecordDataOffset;

    [FieldOffset(0)]
    public Int32 ShaderRecordAddressOffset;

    public VkDescriptorMappingSourceDataEXT()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe partial struct VkDescriptorMappingSourceHeapDataEXT
{
    /// <summary>
    /// This is the 8-byte union member made of two offsets, with no pointers and no padding.
    /// </summary>
    [FieldOffset(0)]
    public Int32 HeapOffset;

    [FieldOffset(4)]
    public Int32 PushOffset;

    public VkDescriptorMappingSourceHeapDataEXT()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 8)]
public unsafe partial struct VkDescriptorMappingSourceIndirectAddressEXT
{
    [FieldOffset(0)]
    public Int32 PushOffset;

    [FieldOffset(4)]
    public Int32 AddressOffset;

    public VkDescriptorMappingSourceIndirectAddressEXT()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe partial struct VkDescriptorMappingSourceIndirectIndexArrayEXT
{
    [FieldOffset(0)]
    public Int32 HeapOffset;

    [FieldOffset(4)]
    public Int32 PushOffset;

    [FieldOffset(8)]
    public Int32 AddressOffset;

    [FieldOffset(12)]
    public Int32 HeapIndexStride;

    /// <summary>
    /// EmbeddedSampler follows four ints at 16 with no padding. The sampler offsets from 28 onward
    /// mirror the heap offsets above and end at 44, and 4 tail bytes pad the struct to 48.
    /// </summary>
    [FieldOffset(16)]
    public VkSamplerCreateInfo* EmbeddedSampler;

    [FieldOffset(24)]
    public Bool32 UseCombinedImageSamplerIndex;

    [FieldOffset(28)]
    public Int32 SamplerHeapOffset;

    [FieldOffset(32)]
    public Int32 SamplerPushOffset;

    [FieldOffset(36)]
    public Int32 SamplerAddressOffset;

    [FieldOffset(40)]
    public Int32 SamplerHeapIndexStride;

    public VkDescriptorMappingSourceIndirectIndexArrayEXT()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe partial struct VkDescriptorMappingSourceIndirectIndexEXT
{
    [FieldOffset(0)]
    public Int32 HeapOffset;

    [FieldOffset(4)]
    public Int32 PushOffset;

    [FieldOffset(8)]
    public Int32 AddressOffset;

    [FieldOffset(12)]
    public Int32 HeapIndexStride;

    [FieldOffset(16)]
    public Int32 HeapArrayStride;

    /// <summary>
    /// HeapArrayStride ends at 20, so 4 padding bytes align EmbeddedSampler to 24. The last field
    /// ends exactly at 56, with no tail padding.
    /// </summary>
    [FieldOffset(24)]
    public VkSamplerCreateInfo* EmbeddedSampler;

    [FieldOffset(32)]
    public Bool32 UseCombinedImageSamplerIndex;

    [FieldOffset(36)]
    public Int32 SamplerHeapOffset;

    [FieldOffset(40)]
    public Int32 SamplerPushOffset;

    [FieldOffset(44)]
    public Int32 SamplerAddressOffset;

    [FieldOffset(48)]
    public Int32 SamplerHeapIndexStride;

    [FieldOffset(52)]
    public Int32 SamplerHeapArrayStride;

    public VkDescriptorMappingSourceIndirectIndexEXT()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe partial struct VkDescriptorMappingSourcePushIndexEXT
{
    [FieldOffset(0)]
    public Int32 HeapOffset;

    [FieldOffset(4)]
    public Int32 PushOffset;

    [FieldOffset(8)]
    public Int32 HeapIndexStride;

    [FieldOffset(12)]
    public Int32 HeapArrayStride;

    /// <summary>
    /// EmbeddedSampler may be null; the sampler fields after it end at 44, and 4 tail bytes pad the
    /// struct to 48.
    /// </summary>
    [FieldOffset(16)]
    public VkSamplerCreateInfo* EmbeddedSampler;

    [FieldOffset(24)]
    public Bool32 UseCombinedImageSamplerIndex;

    [FieldOffset(28)]
    public Int32 SamplerHeapOffset;

    [FieldOffset(32)]
    public Int32 SamplerPushOffset;

    [FieldOffset(36)]
    public Int32 SamplerHeapIndexStride;

    [FieldOffset(40)]
    public Int32 SamplerHeapArrayStride;

    public VkDescriptorMappingSourcePushIndexEXT()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe partial struct VkDescriptorMappingSourceShaderRecordIndexEXT
{
    [FieldOffset(0)]
    public Int32 HeapOffset;

    /// <summary>
    /// This layout matches the push-index variant, except that ShaderRecordOffset and
    /// SamplerShaderRecordOffset occupy the positions of PushOffset and SamplerPushOffset.
    /// </summary>
    [FieldOffset(4)]
    public Int32 ShaderRecordOffset;

    [FieldOffset(8)]
    public Int32 HeapIndexStride;

    [FieldOffset(12)]
    public Int32 HeapArrayStride;

    [FieldOffset(16)]
    public VkSamplerCreateInfo* EmbeddedSampler;

    [FieldOffset(24)]
    public Bool32 UseCombinedImageSamplerIndex;

    [FieldOffset(28)]
    public Int32 SamplerHeapOffset;

    [FieldOffset(32)]
    public Int32 SamplerShaderRecordOffset;

    [FieldOffset(36)]
    public Int32 SamplerHeapIndexStride;

    [FieldOffset(40)]
    public Int32 SamplerHeapArrayStride;

    public VkDescriptorMappingSourceShaderRecordIndexEXT()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe partial struct VkDescriptorSetLayoutHostMappingInfoVALVE
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DescriptorSetLayoutHostMappingInfoVALVE;

    [FieldOffset(8)]
    public void* Next;

    /// <summary>
    /// DescriptorOffset is native-sized and starts at 16. DescriptorSize ends at 28, and 4 tail
    /// bytes pad the struct to 32.
    /// </summary>
    [FieldOffset(16)]
    public nuint DescriptorOffset;

    [FieldOffset(24)]
    public int DescriptorSize;

    public VkDescriptorSetLayoutHostMappingInfoVALVE()
    {
    }
}

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe partial struct VkDescriptorSetBindingReferenceVALVE
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType = VkStructureType.DescriptorSetBindingReferenceVALVE;

    [FieldOffset(8)]
    public void* Next;

    [FieldOffset(16)]
    public VkDescriptorSetLayout DescriptorSetLayout;

    /// <summary>
    /// Together with the layout handle at 16, Binding identifies one binding inside that layout; it
    /// ends at 28, leaving 4 bytes of tail padding.
    /// </summary>
    [FieldOffset(24)]
    public Int32 Binding;

    public VkDescriptorSetBindingReferenceVALVE()
    {
    }
}
