/*
 * Mirrors a run of native Vulkan physical-device feature and property records as blittable
 * structs. Their explicit offsets and sizes match the native layout byte for byte, so they can be
 * passed by pointer to Vulkan calls without marshalling. Most start with a structure-type tag at
 * offset 0 and a Next pointer at offset 8, which lets them be linked into a pNext chain behind a
 * features or properties query. The parameterless constructor is the only place that tag is
 * written. Two records have neither tag nor pointer and are plain values.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
namespace Ellatix.VulkanApi;
/// <summary>
/// Size 24 is laid out as 4 bytes of tag, then 4 bytes of padding so the 8-byte pointer lands at 8,
/// then two Bool32 flags at 16 and 20 that fill the rest exactly.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceCopyMemoryIndirectFeaturesKHR {
    /// <summary>
    /// Readonly and set only in the constructor, so the tag is right only when the struct is built
    /// with new. Using default(...) or taking a fresh array element skips the constructor and
    /// leaves the tag at zero.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    /// <summary>
    /// Points at the next struct in the chain, or is null to end it. This struct only holds the
    /// address and nothing here frees what it points to.
    /// </summary>
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// Feature flags like these are filled in by the driver when the struct is chained into a
    /// features query. The caller can also set them to request features when creating a device.
    /// </summary>
    [FieldOffset(16)] public Bool32 IndirectMemoryCopy;
    [FieldOffset(20)] public Bool32 IndirectMemoryToImageCopy;
    public VkPhysicalDeviceCopyMemoryIndirectFeaturesKHR() {
        // Sets the tag that lets the Vulkan loader and driver tell which struct a chain entry is.
        // Because the field is readonly, it cannot be changed after this point.
        sType = VkStructureType.PhysicalDeviceCopyMemoryIndirectFeaturesKHR;
    }
}
/// <summary>
/// Has the same 24-byte size as the KHR record even though it holds one flag. That flag ends at 20,
/// and the last 4 bytes are tail padding that keeps the size a multiple of the pointer's 8-byte
/// alignment.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceCopyMemoryIndirectFeaturesNV {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 IndirectCopy;
    public VkPhysicalDeviceCopyMemoryIndirectFeaturesNV() {
        sType = VkStructureType.PhysicalDeviceCopyMemoryIndirectFeaturesNV;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceCopyMemoryIndirectPropertiesKHR {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// A 4-byte queue-capability bit mask written by the driver during a properties query. It
    /// leaves bytes 20 to 24 as padding.
    /// </summary>
    [FieldOffset(16)] public VkQueueFlags SupportedQueues;
    public VkPhysicalDeviceCopyMemoryIndirectPropertiesKHR() {
        sType = VkStructureType.PhysicalDeviceCopyMemoryIndirectPropertiesKHR;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceCornerSampledImageFeaturesNV {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 CornerSampledImage;
    public VkPhysicalDeviceCornerSampledImageFeaturesNV() {
        sType = VkStructureType.PhysicalDeviceCornerSampledImageFeaturesNV;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceCoverageReductionModeFeaturesNV {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 CoverageReductionMode;
    public VkPhysicalDeviceCoverageReductionModeFeaturesNV() {
        sType = VkStructureType.PhysicalDeviceCoverageReductionModeFeaturesNV;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceCubicClampFeaturesQCOM {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 CubicRangeClamp;
    public VkPhysicalDeviceCubicClampFeaturesQCOM() {
        sType = VkStructureType.PhysicalDeviceCubicClampFeaturesQCOM;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceCubicWeightsFeaturesQCOM {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 SelectableCubicWeights;
    public VkPhysicalDeviceCubicWeightsFeaturesQCOM() {
        sType = VkStructureType.PhysicalDeviceCubicWeightsFeaturesQCOM;
    }
}
/// <summary>
/// Two flags pack into the 8 bytes after the pointer, so this record has no tail padding, unlike
/// the one-flag records around it.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceCustomBorderColorFeaturesEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 CustomBorderColors;
    [FieldOffset(20)] public Bool32 CustomBorderColorWithoutFormat;
    public VkPhysicalDeviceCustomBorderColorFeaturesEXT() {
        sType = VkStructureType.PhysicalDeviceCustomBorderColorFeaturesEXT;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceCustomBorderColorPropertiesEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// A 32-bit limit that has a meaningful value only after the struct has gone through a
    /// properties query. Before that it holds whatever the caller left, normally zero.
    /// </summary>
    [FieldOffset(16)] public int MaxCustomBorderColorSamplers;
    public VkPhysicalDeviceCustomBorderColorPropertiesEXT() {
        sType = VkStructureType.PhysicalDeviceCustomBorderColorPropertiesEXT;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceCustomResolveFeaturesEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 CustomResolve;
    public VkPhysicalDeviceCustomResolveFeaturesEXT() {
        sType = VkStructureType.PhysicalDeviceCustomResolveFeaturesEXT;
    }
}
/// <summary>
/// Five Bool32 flags run from 16 to 36. Size 40 adds 4 bytes of tail padding so the total stays a
/// multiple of 8.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkPhysicalDeviceDataGraphFeaturesARM {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DataGraph;
    [FieldOffset(20)] public Bool32 DataGraphUpdateAfterBind;
    [FieldOffset(24)] public Bool32 DataGraphSpecializationConstants;
    [FieldOffset(28)] public Bool32 DataGraphDescriptorBuffer;
    [FieldOffset(32)] public Bool32 DataGraphShaderModule;
    public VkPhysicalDeviceDataGraphFeaturesARM() {
        sType = VkStructureType.PhysicalDeviceDataGraphFeaturesARM;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceDataGraphModelFeaturesQCOM {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DataGraphModel;
    public VkPhysicalDeviceDataGraphModelFeaturesQCOM() {
        sType = VkStructureType.PhysicalDeviceDataGraphModelFeaturesQCOM;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceDataGraphNeuralAcceleratorStatisticsFeaturesARM {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DataGraphNeuralAcceleratorStatistics;
    public VkPhysicalDeviceDataGraphNeuralAcceleratorStatisticsFeaturesARM() {
        sType = VkStructureType.PhysicalDeviceDataGraphNeuralAcceleratorStatisticsFeaturesARM;
    }
}
/// <summary>
/// Has no tag or Next pointer, so it cannot sit in a pNext chain. Its 136 bytes are a 4-byte
/// operation type at 0, a 128-byte name buffer from 4 to 132, and a 4-byte version at 132.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 136)]
public unsafe struct VkPhysicalDeviceDataGraphOperationSupportARM {
    [FieldOffset(0)] public VkPhysicalDeviceDataGraphOperationTypeARM OperationType;
    /// <summary>
    /// The name is stored inline as a fixed buffer rather than as a pointer. Copying the struct
    /// therefore copies all 128 bytes, and reading the buffer needs an unsafe context.
    /// </summary>
    [FieldOffset(4)] public fixed byte Name[128];
    [FieldOffset(132)] public int Version;
    public VkPhysicalDeviceDataGraphOperationSupportARM() {
        // Gives OperationType a starting value only when the struct is built with new.
        // default(...) leaves the field at the enum's zero value instead.
        OperationType = VkPhysicalDeviceDataGraphOperationTypeARM.SpirvExtendedInstructionSetARM;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceDataGraphOpticalFlowFeaturesARM {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DataGraphOpticalFlow;
    public VkPhysicalDeviceDataGraphOpticalFlowFeaturesARM() {
        sType = VkStructureType.PhysicalDeviceDataGraphOpticalFlowFeaturesARM;
    }
}
/// <summary>
/// Eight bytes holding a 4-byte engine type and a Bool32 flag. It has no tag or pointer, which is
/// why this struct alone needs no unsafe modifier.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct VkPhysicalDeviceDataGraphProcessingEngineARM {
    [FieldOffset(0)] public VkPhysicalDeviceDataGraphProcessingEngineTypeARM Type;
    [FieldOffset(4)] public Bool32 IsForeign;
    public VkPhysicalDeviceDataGraphProcessingEngineARM() {
        // As with the other constructors, this default applies only through new, not through
        // default(...) or array allocation.
        Type = VkPhysicalDeviceDataGraphProcessingEngineTypeARM.DefaultARM;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceDedicatedAllocationImageAliasingFeaturesNV {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DedicatedAllocationImageAliasing;
    public VkPhysicalDeviceDedicatedAllocationImageAliasingFeaturesNV() {
        sType = VkStructureType.PhysicalDeviceDedicatedAllocationImageAliasingFeaturesNV;
    }
}
/// <summary>
/// Four flags fill offsets 16 to 32 exactly, so Size 32 includes no tail padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDeviceDepthBiasControlFeaturesEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DepthBiasControl;
    [FieldOffset(20)] public Bool32 LeastRepresentableValueForceUnormRepresentation;
    [FieldOffset(24)] public Bool32 FloatRepresentation;
    [FieldOffset(28)] public Bool32 DepthBiasExact;
    public VkPhysicalDeviceDepthBiasControlFeaturesEXT() {
        sType = VkStructureType.PhysicalDeviceDepthBiasControlFeaturesEXT;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceDepthClampControlFeaturesEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DepthClampControl;
    public VkPhysicalDeviceDepthClampControlFeaturesEXT() {
        sType = VkStructureType.PhysicalDeviceDepthClampControlFeaturesEXT;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceDepthClampZeroOneFeaturesKHR {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DepthClampZeroOne;
    public VkPhysicalDeviceDepthClampZeroOneFeaturesKHR() {
        sType = VkStructureType.PhysicalDeviceDepthClampZeroOneFeaturesKHR;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceDepthClipControlFeaturesEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DepthClipControl;
    public VkPhysicalDeviceDepthClipControlFeaturesEXT() {
        sType = VkStructureType.PhysicalDeviceDepthClipControlFeaturesEXT;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceDepthClipEnableFeaturesEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DepthClipEnable;
    public VkPhysicalDeviceDepthClipEnableFeaturesEXT() {
        sType = VkStructureType.PhysicalDeviceDepthClipEnableFeaturesEXT;
    }
}
/// <summary>
/// Two 4-byte resolve-mode masks at 16 and 20, followed by two Bool32 flags at 24 and 28, give
/// exactly 32 bytes with no padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDeviceDepthStencilResolveProperties {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkResolveModeFlags SupportedDepthResolveModes;
    [FieldOffset(20)] public VkResolveModeFlags SupportedStencilResolveModes;
    [FieldOffset(24)] public Bool32 IndependentResolveNone;
    [FieldOffset(28)] public Bool32 IndependentResolve;
    public VkPhysicalDeviceDepthStencilResolveProperties() {
        sType = VkStructureType.PhysicalDeviceDepthStencilResolveProperties;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceDescriptorBufferDensityMapPropertiesEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// A pointer-sized unsigned byte count at offset 16 that ends exactly at the struct's 24-byte
    /// size.
    /// </summary>
    [FieldOffset(16)] public nuint CombinedImageSamplerDensityMapDescriptorSize;
    public VkPhysicalDeviceDescriptorBufferDensityMapPropertiesEXT() {
        sType = VkStructureType.PhysicalDeviceDescriptorBufferDensityMapPropertiesEXT;
    }
}
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDeviceDescriptorBufferFeaturesEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DescriptorBuffer;
    [FieldOffset(20)] public Bool32 DescriptorBufferCaptureReplay;
    [FieldOffset(24)] public Bool32 DescriptorBufferImageLayoutIgnored;
    [FieldOffset(28)] public Bool32 DescriptorBufferPushDescriptors;
    public VkPhysicalDeviceDescriptorBufferFeaturesEXT() {
        sType = VkStructureType.PhysicalDeviceDescriptorBufferFeaturesEXT;
    }
}
/// <summary>
/// The largest record here, with alignment gaps. The three flags end at 28, so 4 bytes of padding
/// put the 8-byte ByteSize64 at 32. The five ints run from 40 to 60, and another 4-byte gap puts
/// the first nuint at 64. The last ByteSize64 sits at 248 and ends exactly at Size 256.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 256)]
public unsafe struct VkPhysicalDeviceDescriptorBufferPropertiesEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 CombinedImageSamplerDescriptorSingleArray;
    [FieldOffset(20)] public Bool32 BufferlessPushDescriptors;
    [FieldOffset(24)] public Bool32 AllowSamplerImageViewPostSubmitCreation;
    /// <summary>
    /// ByteSize64 takes 8 bytes here, as the next field's offset of 40 shows.
    /// </summary>
    [FieldOffset(32)] public ByteSize64 DescriptorBufferOffsetAlignment;
    /// <summary>
    /// These five 32-bit limits sit back to back from 40 to 60. Reordering or resizing any of them
    /// would shift every later offset away from the native layout.
    /// </summary>
    [FieldOffset(40)] public int MaxDescriptorBufferBindings;
    [FieldOffset(44)] public int MaxResourceDescriptorBufferBindings;
    [FieldOffset(48)] public int MaxSamplerDescriptorBufferBindings;
    [FieldOffset(52)] public int MaxEmbeddedImmutableSamplerBindings;
    [FieldOffset(56)] public int MaxEmbeddedImmutableSamplers;
    /// <summary>
    /// Each nuint field gets its own 8-byte slot, from 64 through 208, one after another with no
    /// gaps between them.
    /// </summary>
    [FieldOffset(64)] public nuint BufferCaptureReplayDescriptorDataSize;
    [FieldOffset(72)] public nuint ImageCaptureReplayDescriptorDataSize;
    [FieldOffset(80)] public nuint ImageViewCaptureReplayDescriptorDataSize;
    [FieldOffset(88)] public nuint SamplerCaptureReplayDescriptorDataSize;
    [FieldOffset(96)] public nuint AccelerationStructureCaptureReplayDescriptorDataSize;
    [FieldOffset(104)] public nuint SamplerDescriptorSize;
    [FieldOffset(112)] public nuint CombinedImageSamplerDescriptorSize;
    [FieldOffset(120)] public nuint SampledImageDescriptorSize;
    [FieldOffset(128)] public nuint StorageImageDescriptorSize;
    [FieldOffset(136)] public nuint UniformTexelBufferDescriptorSize;
    [FieldOffset(144)] public nuint RobustUniformTexelBufferDescriptorSize;
    [FieldOffset(152)] public nuint StorageTexelBufferDescriptorSize;
    [FieldOffset(160)] public nuint RobustStorageTexelBufferDescriptorSize;
    [FieldOffset(168)] public nuint UniformBufferDescriptorSize;
    [FieldOffset(176)] public nuint RobustUniformBufferDescriptorSize;
    [FieldOffset(184)] public nuint StorageBufferDescriptorSize;
    [FieldOffset(192)] public nuint RobustStorageBufferDescriptorSize;
    [FieldOffset(200)] public nuint InputAttachmentDescriptorSize;
    [FieldOffset(208)] public nuint AccelerationStructureDescriptorSize;
    /// <summary>
    /// The five ByteSize64 limits follow straight on from 216 to 248, so the last one ends at the
    /// struct's declared size.
    /// </summary>
    [FieldOffset(216)] public ByteSize64 MaxSamplerDescriptorBufferRange;
    [FieldOffset(224)] public ByteSize64 MaxResourceDescriptorBufferRange;
    [FieldOffset(232)] public ByteSize64 SamplerDescriptorBufferAddressSpaceSize;
    [FieldOffset(240)] public ByteSize64 ResourceDescriptorBufferAddressSpaceSize;
    [FieldOffset(248)] public ByteSize64 DescriptorBufferAddressSpaceSize;
    public VkPhysicalDeviceDescriptorBufferPropertiesEXT() {
        sType = VkStructureType.PhysicalDeviceDescriptorBufferPropertiesEXT;
    }
}
/// <summary>
/// Uses the single-flag layout: tag, 4 bytes of padding, pointer, one Bool32 at 16 and 4 bytes of
/// tail padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceDescriptorBufferTensorFeaturesARM {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DescriptorBufferTensorDescriptors;
    public VkPhysicalDeviceDescriptorBufferTensorFeaturesARM() {
        sType = VkStructureType.PhysicalDeviceDescriptorBufferTensorFeaturesARM;
    }
}
/// <summary>
/// Three pointer-sized sizes at 16, 24 and 32 end at 40, so this struct needs no tail padding.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkPhysicalDeviceDescriptorBufferTensorPropertiesARM {
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// Like the other property values, these sizes hold data only after a properties query with
    /// this struct chained through Next.
    /// </summary>
    [FieldOffset(16)] public nuint TensorCaptureReplayDescriptorDataSize;
    [FieldOffset(24)] public nuint TensorViewCaptureReplayDescriptorDataSize;
    [FieldOffset(32)] public nuint TensorDescriptorSize;
    public VkPhysicalDeviceDescriptorBufferTensorPropertiesARM() {
        sType = VkStructureType.PhysicalDeviceDescriptorBufferTensorPropertiesARM;
    }
}
