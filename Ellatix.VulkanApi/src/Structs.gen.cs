using Ellatix.Memory;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Ellatix.VulkanApi
{
    /// <summary>
    /// Structure describing whether sliced views of 3D images are supported
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceImageSlicedViewOf3DFeaturesEXT
    {
        /// <summary>
        /// The native driver reads this tag first to tell which structure it holds. Because the
        /// field is readonly and internal, only the constructor sets it. `default(...)` or a zeroed
        /// array element skips the constructor and leaves the tag at zero, so create these values
        /// with `new()`.
        /// </summary>
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        /// <summary>
        /// Offsets 4 to 7 are padding, so this 8-byte pointer starts on an 8-byte boundary. It
        /// links the next structure in the chain. Null ends the chain.
        /// </summary>
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// <c>imageSlicedViewOf3D</c> indicates that the implementation supports using a sliced view of a 3D image in a storage image descriptor.
        /// </summary>
        [FieldOffset(16)]
        public Bool32 ImageSlicedViewOf3D;
        /// <summary>
        /// The tag is assigned last, but the order does not matter: every field is written before
        /// the constructor returns. The flag starts as zero (false), so the driver fills it when
        /// the structure is queried, or the caller sets it to request the feature.
        /// </summary>
        public unsafe VkPhysicalDeviceImageSlicedViewOf3DFeaturesEXT()
        {
            Next = default(void*);
            ImageSlicedViewOf3D = default;
            sType = VkStructureType.PhysicalDeviceImageSlicedViewOf3DFeaturesEXT;
        }
    }

    /// <summary>
    /// Structure for providing the image view type to an image format query.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceImageViewImageFormatInfoEXT
    {
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// type of <c>vk.ImageView</c> planned to be created from image
        /// </summary>
        [FieldOffset(16)]
        public VkImageViewType ImageViewType;
        /// <summary>
        /// The 4-byte enum at offset 16 is followed by 4 bytes of padding, which brings the
        /// declared size to 24. That matches the other single-field structures here.
        /// </summary>
        public unsafe VkPhysicalDeviceImageViewImageFormatInfoEXT()
        {
            Next = default(void*);
            ImageViewType = default;
            sType = VkStructureType.PhysicalDeviceImageViewImageFormatInfoEXT;
        }
    }

    /// <summary>
    /// Structure describing whether a <c>vk.Device</c> can support <c>VkImageView</c> with minimum LOD
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceImageViewMinLodFeaturesEXT
    {
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// Indicates that the <c>minLod</c> <c>vk.ImageView</c> feature is supported by this device
        /// </summary>
        [FieldOffset(16)]
        public Bool32 MinLod;
        public unsafe VkPhysicalDeviceImageViewMinLodFeaturesEXT()
        {
            Next = default(void*);
            MinLod = default;
            sType = VkStructureType.PhysicalDeviceImageViewMinLodFeaturesEXT;
        }
    }

    /// <summary>
    /// The layout is the same as the other feature structures: a 4-byte tag, 4 bytes of padding,
    /// the 8-byte chain pointer at offset 8, and one 4-byte flag at 16, padded to a total of 24
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceIndexTypeUInt8Features
    {
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// indicates that vk.IndexType.UInt8KHR can be used in a vk.IndexType structure when calling vk.CommandApi.BindIndexBuffer().
        /// </summary>
        [FieldOffset(16)]
        public Bool32 IndexTypeUint8;
        public unsafe VkPhysicalDeviceIndexTypeUInt8Features()
        {
            Next = default(void*);
            IndexTypeUint8 = default;
            sType = VkStructureType.PhysicalDeviceIndexTypeUInt8Features;
        }
    }

    /// <summary>
    /// Structure describing whether the implementation supports inherited viewport and scissor state
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceInheritedViewportScissorFeaturesNV
    {
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// Indicates whether the implementation supports inherited viewport and scissor state.
        /// </summary>
        [FieldOffset(16)]
        public Bool32 InheritedViewportScissor2D;
        public unsafe VkPhysicalDeviceInheritedViewportScissorFeaturesNV()
        {
            Next = default(void*);
            InheritedViewportScissor2D = default;
            sType = VkStructureType.PhysicalDeviceInheritedViewportScissorFeaturesNV;
        }
    }

    /// <summary>
    /// Structure describing inline uniform block features that can be supported by an implementation
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceInlineUniformBlockFeatures
    {
        /// <summary>
        /// This structure has two 4-byte flags, at offsets 16 and 20. Together they fill exactly to
        /// 24 bytes, so unlike the single-flag structures it has no trailing padding.
        /// </summary>
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// indicates whether the implementation supports inline uniform block descriptors. If this feature is not enabled, descriptors with <c>descriptorType</c> of <c>vk.DescriptorType.InlineUniformBlock</c> must not be used.
        /// </summary>
        [FieldOffset(16)]
        public Bool32 InlineUniformBlock;
        /// <summary>
        /// indicates whether the implementation supports updating inline uniform block descriptors after a set is bound. If this feature is not enabled, <c>vk.DescriptorBindingFlags.UpdateAfterBind</c> must not be used with <c>vk.DescriptorType.InlineUniformBlock</c>.
        /// </summary>
        [FieldOffset(20)]
        public Bool32 DescriptorBindingInlineUniformBlockUpdateAfterBind;
        /// <summary>
        /// Both flags start as false, which means neither feature is requested until the caller
        /// sets it.
        /// </summary>
        public unsafe VkPhysicalDeviceInlineUniformBlockFeatures()
        {
            Next = default(void*);
            InlineUniformBlock = default;
            DescriptorBindingInlineUniformBlockUpdateAfterBind = default;
            sType = VkStructureType.PhysicalDeviceInlineUniformBlockFeatures;
        }
    }

    /// <summary>
    /// Structure describing the inline uniform block limits that can be supported by an implementation
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    public struct VkPhysicalDeviceInlineUniformBlockProperties
    {
        /// <summary>
        /// There are five 4-byte limits, at offsets 16 through 32. The last one ends at 36, and the
        /// size is rounded up to 40 to keep the 8-byte alignment set by the pointer.
        /// </summary>
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// The maximum size in bytes of an inline uniform block binding.
        /// </summary>
        [FieldOffset(16)]
        public int MaxInlineUniformBlockSize;
        /// <summary>
        /// The maximum number of inline uniform block bindings that can be accessible to a single shader stage in a pipeline layout. Descriptor bindings with a descriptor type of <c>vk.DescriptorType.InlineUniformBlock</c> count against this limit. Only descriptor bindings in descriptor set layouts created without the <c>vk.DescriptorSetLayoutCreateFlags.UpdateAfterBindPool</c> bit set count against this limit.
        /// </summary>
        [FieldOffset(20)]
        public int MaxPerStageDescriptorInlineUniformBlocks;
        /// <summary>
        /// The maximum number of inline uniform block bindings that can be accessible to a single shader stage in a pipeline layout. Descriptor bindings with a descriptor type of <c>vk.DescriptorType.InlineUniformBlock</c> count against this limit. Only descriptor bindings in descriptor set layouts created with the <c>vk.DescriptorSetLayoutCreateFlags.UpdateAfterBindPool</c> bit set count against this limit.
        /// </summary>
        [FieldOffset(24)]
        public int MaxPerStageDescriptorUpdateAfterBindInlineUniformBlocks;
        /// <summary>
        /// The maximum number of inline uniform block bindings that can be included in descriptor bindings in a pipeline layout across all pipeline shader stages and descriptor set numbers. Descriptor bindings with a descriptor type of <c>vk.DescriptorType.InlineUniformBlock</c> count against this limit. Only descriptor bindings in descriptor set layouts created without the <c>vk.DescriptorSetLayoutCreateFlags.UpdateAfterBindPool</c> bit set count against this limit.
        /// </summary>
        [FieldOffset(28)]
        public int MaxDescriptorSetInlineUniformBlocks;
        /// <summary>
        /// The maximum number of inline uniform block bindings that can be included in descriptor bindings in a pipeline layout across all pipeline shader stages and descriptor set numbers. Descriptor bindings with a descriptor type of <c>vk.DescriptorType.InlineUniformBlock</c> count against this limit. Only descriptor bindings in descriptor set layouts created with the <c>vk.DescriptorSetLayoutCreateFlags.UpdateAfterBindPool</c> bit set count against this limit.
        /// </summary>
        [FieldOffset(32)]
        public int MaxDescriptorSetUpdateAfterBindInlineUniformBlocks;
        /// <summary>
        /// The limits start at zero. The driver overwrites them when this structure is chained into
        /// a properties query, so a zero left after the query means the query did not fill them.
        /// </summary>
        public unsafe VkPhysicalDeviceInlineUniformBlockProperties()
        {
            Next = default(void*);
            MaxInlineUniformBlockSize = 0;
            MaxPerStageDescriptorInlineUniformBlocks = 0;
            MaxPerStageDescriptorUpdateAfterBindInlineUniformBlocks = 0;
            MaxDescriptorSetInlineUniformBlocks = 0;
            MaxDescriptorSetUpdateAfterBindInlineUniformBlocks = 0;
            sType = VkStructureType.PhysicalDeviceInlineUniformBlockProperties;
        }
    }

    /// <summary>
    /// Structure indicating whether a queue synchronization (except for queue family ownership transfer operations and presentation) is managed internally by the implementation or that the application must perform host synchronization
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceInternallySynchronizedQueuesFeaturesKHR
    {
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// If the <c>internallySynchronizedQueues</c> field is <c>vk.True</c> in the returned structure then the implementation internally synchronizes queues accessed by multiple threads.
        /// </summary>
        [FieldOffset(16)]
        public Bool32 InternallySynchronizedQueues;
        public unsafe VkPhysicalDeviceInternallySynchronizedQueuesFeaturesKHR()
        {
            Next = default(void*);
            InternallySynchronizedQueues = default;
            sType = VkStructureType.PhysicalDeviceInternallySynchronizedQueuesFeaturesKHR;
        }
    }

    /// <summary>
    /// Structure describing whether the implementation supports the vk.ImageUsageFlags.InvocationMaskHUAWEI image usage
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceInvocationMaskFeaturesHUAWEI
    {
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// Determines whether the implementation supports the invocation mask image feature.
        /// </summary>
        [FieldOffset(16)]
        public Bool32 InvocationMask;
        public unsafe VkPhysicalDeviceInvocationMaskFeaturesHUAWEI()
        {
            Next = default(void*);
            InvocationMask = default;
            sType = VkStructureType.PhysicalDeviceInvocationMaskFeaturesHUAWEI;
        }
    }

    /// <summary>
    /// Structure reporting information about a layered implementation
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 288)]
    public struct VkPhysicalDeviceLayeredApiPropertiesKHR
    {
        /// <summary>
        /// The device name is a fixed 256-byte buffer at offset 28. It ends at 284, and the size is
        /// padded to 288 so that arrays of this structure keep every element 8-byte aligned.
        /// </summary>
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// Unique <c>vendorID</c> identifying the layered implementation.
        /// </summary>
        [FieldOffset(16)]
        public int VendorID;
        /// <summary>
        /// <c>deviceID</c> of the layered implementation.
        /// </summary>
        [FieldOffset(20)]
        public int DeviceID;
        /// <summary>
        /// Reports which layered API the layered implementation implements.
        /// </summary>
        [FieldOffset(24)]
        public VkPhysicalDeviceLayeredApiKHR LayeredAPI;
        /// <summary>
        /// <c>char</c> string containing the name of the layered implementation. See <c>VK_MAX_PHYSICAL_DEVICE_NAME_SIZE</c>.
        /// </summary>
        [FieldOffset(28)]
        public unsafe fixed byte DeviceName[256];
        /// <summary>
        /// The constructor does not write `DeviceName` explicitly, so its bytes start as zero. The
        /// name is read as a null-terminated byte string of at most 256 bytes.
        /// </summary>
        public unsafe VkPhysicalDeviceLayeredApiPropertiesKHR()
        {
            Next = default(void*);
            VendorID = 0;
            DeviceID = 0;
            LayeredAPI = default;
            sType = VkStructureType.PhysicalDeviceLayeredApiPropertiesKHR;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct VkPhysicalDeviceLayeredApiPropertiesListKHR
    {
        /// <summary>
        /// This list structure carries its own tag and chain pointer. Each element that
        /// `LayeredApis` points at also carries its own tag.
        /// </summary>
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// This is the number of elements behind `LayeredApis`. Offsets 20 to 23 are padding, which
        /// puts the pointer on an 8-byte boundary at 24.
        /// </summary>
        [FieldOffset(16)]
        public int LayeredApiCount;
        /// <summary>
        /// The caller owns this array. When it is not null, it must hold at least `LayeredApiCount`
        /// elements, each built with `new()` so that its tag is set.
        /// </summary>
        [FieldOffset(24)]
        public unsafe VkPhysicalDeviceLayeredApiPropertiesKHR* LayeredApis;
        /// <summary>
        /// A count of zero with a null pointer is the starting state.
        /// </summary>
        public unsafe VkPhysicalDeviceLayeredApiPropertiesListKHR()
        {
            Next = default(void*);
            LayeredApiCount = 0;
            LayeredApis = default(VkPhysicalDeviceLayeredApiPropertiesKHR*);
            sType = VkStructureType.PhysicalDeviceLayeredApiPropertiesListKHR;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 856)]
    public struct VkPhysicalDeviceLayeredApiVulkanPropertiesKHR
    {
        /// <summary>
        /// This structure wraps a full properties structure at offset 16. The declared size of 856
        /// leaves 840 bytes for it.
        /// </summary>
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// The nested structure has its own tag. The constructor assigns
        /// `new VkPhysicalDeviceProperties2()` so that inner tag is set; `default(...)` of this
        /// structure skips that and leaves it zero.
        /// </summary>
        [FieldOffset(16)]
        public VkPhysicalDeviceProperties2 Properties;
        public unsafe VkPhysicalDeviceLayeredApiVulkanPropertiesKHR()
        {
            Next = default(void*);
            // This line writes the nested structure with `new()`, which runs its own
            // constructor.
            Properties = new VkPhysicalDeviceProperties2();
            sType = VkStructureType.PhysicalDeviceLayeredApiVulkanPropertiesKHR;
        }
    }

    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceLayeredDriverPropertiesMSFT
    {
        /// <summary>
        /// The layout is the same as the single-field feature structures: 24 bytes in total, with
        /// the 4-byte enum at offset 16 followed by padding.
        /// </summary>
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        [FieldOffset(16)]
        public VkLayeredDriverUnderlyingApiMSFT UnderlyingAPI;
        /// <summary>
        /// The enum starts at its zero value. The driver writes the underlying API when this
        /// structure is part of a properties query.
        /// </summary>
        public unsafe VkPhysicalDeviceLayeredDriverPropertiesMSFT()
        {
            Next = default(void*);
            UnderlyingAPI = default;
            sType = VkStructureType.PhysicalDeviceLayeredDriverPropertiesMSFT;
        }
    }

    /// <summary>
    /// Structure describing whether the implementation can support legacy dithering
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceLegacyDitheringFeaturesEXT
    {
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// indicates whether the implementation supports legacy dithering
        /// </summary>
        [FieldOffset(16)]
        public Bool32 LegacyDithering;
        public unsafe VkPhysicalDeviceLegacyDitheringFeaturesEXT()
        {
            Next = default(void*);
            LegacyDithering = default;
            sType = VkStructureType.PhysicalDeviceLegacyDitheringFeaturesEXT;
        }
    }

    /// <summary>
    /// Structure describing compatibility features for vertex attributes
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceLegacyVertexAttributesFeaturesEXT
    {
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// <c>legacyVertexAttributes</c> indicates whether compatibility features for vertex attributes are supported when using dynamic vertex input state.
        /// </summary>
        [FieldOffset(16)]
        public Bool32 LegacyVertexAttributes;
        public unsafe VkPhysicalDeviceLegacyVertexAttributesFeaturesEXT()
        {
            Next = default(void*);
            LegacyVertexAttributes = default;
            sType = VkStructureType.PhysicalDeviceLegacyVertexAttributesFeaturesEXT;
        }
    }

    /// <summary>
    /// Structure indicating whether the implementation supports accessing unaligned vertex buffer addresses natively
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceLegacyVertexAttributesPropertiesEXT
    {
        [FieldOffset(0)]
        internal readonly VkStructureType sType;
        [FieldOffset(8)]
        public unsafe void* Next;
        /// <summary>
        /// <c>nativeUnalignedPerformance</c> is true if accessing unaligned vertex buffer addresses is natively supported.
        /// </summary>
        [FieldOffset(16)]
        public Bool32 NativeUnalignedPerformance;
        /// <summary>
        /// This is a properties structure rather than a feature structure. The flag is reported by
        /// the driver, not requested by the caller.
        /// </summary>
        public unsafe VkPhysicalDeviceLegacyVertexAttributesPropertiesEXT()
        {
            Next = default(void*);
            NativeUnalignedPerformance = default;
            sType = VkStructureType.PhysicalDeviceLegacyVertexAttributesPropertiesEXT;
        }
    }
}
