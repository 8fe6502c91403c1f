/*
 * Mirrors native Vulkan structures as blittable C# structs whose explicit field offsets and total
 * sizes match the C layout with 8-byte pointers, so they can be passed by address to native calls
 * without marshalling. Structs that begin with a structure-type tag and a Next pointer take part
 * in Vulkan extension chains: each of their constructors writes the tag for its own type, and Next
 * links to further structs. Count and pointer pairs describe arrays the caller allocates; these
 * structs only hold the raw addresses and neither copy nor release that memory. Nested structs are
 * embedded by value at fixed offsets, so their sizes decide where the following fields start.
 */
using System;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi
{
    /// <summary>
    /// The two 4-byte ints at 16 and 20 exactly fill the space after the 8-byte Next pointer, so
    /// the struct is 24 bytes with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe struct VkSetPresentConfigNV
    {
        /// <summary>
        /// Only the constructor can assign this tag because it is internal and readonly; instances
        /// made with default or as array elements skip the constructor and keep a zero tag, so
        /// create tagged structs with new().
        /// </summary>
        [FieldOffset(0)] internal readonly VkStructureType sType;
        /// <summary>
        /// Next points to the next struct in the chain, or is null to end it; whatever it points to
        /// must stay at the same address until the native call that reads this struct has returned.
        /// </summary>
        [FieldOffset(8)] public void* Next;
        [FieldOffset(16)] public int NumFramesPerBatch;
        [FieldOffset(20)] public int PresentConfigFeedback;

        public VkSetPresentConfigNV()
        {
            Next = null;
            NumFramesPerBatch = 0;
            PresentConfigFeedback = 0;
            sType = VkStructureType.SetPresentConfigNV;
        }
    }
    /// <summary>
    /// A bare 4-byte value with no tag or chain pointer, so its default and its constructor both
    /// leave every bit zero.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 4)]
    public struct VkSetStateFlagsIndirectCommandNV
    {
        [FieldOffset(0)] public int Data;

        public VkSetStateFlagsIndirectCommandNV()
        {
            Data = 0;
        }
    }
    /// <summary>
    /// Layout trace: four 4-byte fields fill 16 to 32, CodeSize and Code take 32 and 40, Name 48,
    /// and each count at 56 and 72 is followed by 4 bytes of padding so the next pointer starts on
    /// an 8-byte boundary at 64 and 80; SpecializationInfo at 88 ends the 96 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 96)]
    public unsafe struct VkShaderCreateInfoEXT
    {
        [FieldOffset(0)] internal readonly VkStructureType sType;
        [FieldOffset(8)] public void* Next;
        [FieldOffset(16)] public VkShaderCreateFlagsEXT Flags;
        [FieldOffset(20)] public VkShaderStageFlags Stage;
        [FieldOffset(24)] public VkShaderStageFlags NextStage;
        [FieldOffset(28)] public VkShaderCodeTypeEXT CodeType;
        /// <summary>
        /// CodeSize is the byte length of the buffer at Code, stored as a native-width unsigned
        /// integer.
        /// </summary>
        [FieldOffset(32)] public nuint CodeSize;
        [FieldOffset(40)] public void* Code;
        /// <summary>
        /// Name is a pointer to a null-terminated entry point string, not an inline buffer; the
        /// string must stay allocated while this struct is in use.
        /// </summary>
        [FieldOffset(48)] public byte* Name;
        [FieldOffset(56)] public int SetLayoutCount;
        [FieldOffset(64)] public VkDescriptorSetLayout* SetLayouts;
        [FieldOffset(72)] public int PushConstantRangeCount;
        [FieldOffset(80)] public VkPushConstantRange* PushConstantRanges;
        [FieldOffset(88)] public VkSpecializationInfo* SpecializationInfo;

        public VkShaderCreateInfoEXT()
        {
            Next = null;
            Flags = VkShaderCreateFlagsEXT.None;
            Stage = VkShaderStageFlags.None;
            NextStage = VkShaderStageFlags.None;
            // The constructor selects BinaryEXT, so code supplied in any other form needs CodeType
            // changed to match, or the bytes at Code will be interpreted as the wrong kind.
            CodeType = VkShaderCodeTypeEXT.BinaryEXT;
            CodeSize = 0;
            Code = null;
            Name = null;
            SetLayoutCount = 0;
            SetLayouts = null;
            PushConstantRangeCount = 0;
            PushConstantRanges = null;
            SpecializationInfo = null;
            sType = VkStructureType.ShaderCreateInfoEXT;
        }
    }
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public unsafe struct VkShaderDescriptorSetAndBindingMappingInfoEXT
    {
        [FieldOffset(0)] internal readonly VkStructureType sType;
        [FieldOffset(8)] public void* Next;
        /// <summary>
        /// MappingCount gives the number of elements at Mappings; a count of zero goes with a null
        /// pointer, as the constructor sets them.
        /// </summary>
        [FieldOffset(16)] public int MappingCount;
        [FieldOffset(24)] public VkDescriptorSetAndBindingMappingEXT* Mappings;

        public VkShaderDescriptorSetAndBindingMappingInfoEXT()
        {
            Next = null;
            MappingCount = 0;
            Mappings = null;
            sType = VkStructureType.ShaderDescriptorSetAndBindingMappingInfoEXT;
        }
    }
    /// <summary>
    /// Holds only the tag and Next pointer, 16 bytes in all, so its presence in a chain is the only
    /// thing it conveys.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public unsafe struct VkShaderInstrumentationCreateInfoARM
    {
        [FieldOffset(0)] internal readonly VkStructureType sType;
        [FieldOffset(8)] public void* Next;

        public VkShaderInstrumentationCreateInfoARM()
        {
            Next = null;
            sType = VkStructureType.ShaderInstrumentationCreateInfoARM;
        }
    }
    /// <summary>
    /// Four 4-byte fields fill exactly 16 bytes with no tag, so the struct can be read straight
    /// from a packed array of headers.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct VkShaderInstrumentationMetricDataHeaderARM
    {
        [FieldOffset(0)] public int ResultIndex;
        [FieldOffset(4)] public int ResultSubIndex;
        [FieldOffset(8)] public VkShaderStageFlags Stages;
        [FieldOffset(12)] public int BasicBlockIndex;

        public VkShaderInstrumentationMetricDataHeaderARM()
        {
            ResultIndex = 0;
            ResultSubIndex = 0;
            Stages = VkShaderStageFlags.None;
            BasicBlockIndex = 0;
        }
    }
    /// <summary>
    /// 16 bytes of header plus two inline 256-byte character buffers give 16 + 256 + 256 = 528
    /// bytes, which is why Description starts at 272.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 528)]
    public unsafe struct VkShaderInstrumentationMetricDescriptionARM
    {
        [FieldOffset(0)] internal readonly VkStructureType sType;
        [FieldOffset(8)] public void* Next;
        /// <summary>
        /// Name and Description are fixed inline buffers rather than pointers; the constructor
        /// leaves them zeroed, and text read from them ends at the first zero byte within each 256.
        /// </summary>
        [FieldOffset(16)] public fixed byte Name[256];
        [FieldOffset(272)] public fixed byte Description[256];

        public VkShaderInstrumentationMetricDescriptionARM()
        {
            Next = null;
            sType = VkStructureType.ShaderInstrumentationMetricDescriptionARM;
        }
    }
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    public unsafe struct VkShaderModuleCreateInfo
    {
        [FieldOffset(0)] internal readonly VkStructureType sType;
        [FieldOffset(8)] public void* Next;
        [FieldOffset(16)] public VkFlags Flags;
        /// <summary>
        /// CodeSize counts bytes while Code is typed as a pointer to 4-byte words, so 1024 words of
        /// SPIR-V need CodeSize 4096, not 1024.
        /// </summary>
        [FieldOffset(24)] public ByteSize64 CodeSize;
        [FieldOffset(32)] public int* Code;

        public VkShaderModuleCreateInfo()
        {
            Next = null;
            Flags = default;
            CodeSize = default;
            Code = null;
            sType = VkStructureType.ShaderModuleCreateInfo;
        }
    }
    [StructLayout(LayoutKind.Explicit, Size = 56)]
    public unsafe struct VkShaderModuleIdentifierEXT
    {
        [FieldOffset(0)] internal readonly VkStructureType sType;
        [FieldOffset(8)] public void* Next;
        /// <summary>
        /// IdentifierSize tells how many of the 32 inline bytes in Identifier are meaningful; the
        /// buffer spans 20 to 52 and the struct is padded to 56 for 8-byte alignment.
        /// </summary>
        [FieldOffset(16)] public int IdentifierSize;
        [FieldOffset(20)] public fixed byte Identifier[32];

        public VkShaderModuleIdentifierEXT()
        {
            Next = null;
            IdentifierSize = 0;
            sType = VkStructureType.ShaderModuleIdentifierEXT;
        }
    }
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe struct VkShaderModuleValidationCacheCreateInfoEXT
    {
        [FieldOffset(0)] internal readonly VkStructureType sType;
        [FieldOffset(8)] public void* Next;
        /// <summary>
        /// The validation cache handle fills the 8 bytes after Next; the default handle value
        /// leaves it unset.
        /// </summary>
        [FieldOffset(16)] public VkValidationCacheEXT ValidationCache;

        public VkShaderModuleValidationCacheCreateInfoEXT()
        {
            Next = null;
            ValidationCache = default;
            sType = VkStructureType.ShaderModuleValidationCacheCreateInfoEXT;
        }
    }
    /// <summary>
    /// Three 4-byte ints occupy 0 to 12, then 4 bytes of padding let LdsUsageSizeInBytes start at
    /// the 8-byte boundary 16.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct VkShaderResourceUsageAMD
    {
        [FieldOffset(0)] public int NumUsedVgprs;
        [FieldOffset(4)] public int NumUsedSgprs;
        [FieldOffset(8)] public int LdsSizePerLocalWorkGroup;
        /// <summary>
        /// Both sizes are native-width unsigned integers, 8 bytes each at 16 and 24, ending the
        /// struct at 32.
        /// </summary>
        [FieldOffset(16)] public nuint LdsUsageSizeInBytes;
        [FieldOffset(24)] public nuint ScratchMemUsageInBytes;

        public VkShaderResourceUsageAMD()
        {
            NumUsedVgprs = 0;
            NumUsedSgprs = 0;
            LdsSizePerLocalWorkGroup = 0;
            LdsUsageSizeInBytes = 0;
            ScratchMemUsageInBytes = 0;
        }
    }
    /// <summary>
    /// ShaderStageMask is followed by 4 bytes of padding so the embedded 32-byte ResourceUsage sits
    /// at 8 to 40; four ints then fill 40 to 56.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 72)]
    public struct VkShaderStatisticsInfoAMD
    {
        [FieldOffset(0)] public VkShaderStageFlags ShaderStageMask;
        [FieldOffset(8)] public VkShaderResourceUsageAMD ResourceUsage;
        [FieldOffset(40)] public int NumPhysicalVgprs;
        [FieldOffset(44)] public int NumPhysicalSgprs;
        [FieldOffset(48)] public int NumAvailableVgprs;
        [FieldOffset(52)] public int NumAvailableSgprs;
        /// <summary>
        /// ComputeWorkGroupSize starts at 56, and the 16 bytes from 56 to 72 hold it together with
        /// any trailing padding.
        /// </summary>
        [FieldOffset(56)] public Ellatix.Numerics.uint3 ComputeWorkGroupSize;

        public VkShaderStatisticsInfoAMD()
        {
            ShaderStageMask = VkShaderStageFlags.None;
            ResourceUsage = default;
            NumPhysicalVgprs = 0;
            NumPhysicalSgprs = 0;
            NumAvailableVgprs = 0;
            NumAvailableSgprs = 0;
            ComputeWorkGroupSize = default;
        }
    }
    /// <summary>
    /// The 4-byte count at 0 is followed by padding so the entry pointer starts at 8; the count
    /// gives the number of entries the pointer addresses.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public unsafe struct VkShadingRatePaletteNV
    {
        [FieldOffset(0)] public int ShadingRatePaletteEntryCount;
        [FieldOffset(8)] public VkShadingRatePaletteEntryNV* ShadingRatePaletteEntries;

        public VkShadingRatePaletteNV()
        {
            ShadingRatePaletteEntryCount = 0;
            ShadingRatePaletteEntries = null;
        }
    }
    /// <summary>
    /// The 2KHR flags field takes the full 8 bytes from 16 to 24, while the sibling struct below
    /// keeps a 4-byte flags field there with 4 bytes of padding, so both end up 24 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe struct VkSharedPresentSurfaceCapabilities2KHR
    {
        [FieldOffset(0)] internal readonly VkStructureType sType;
        [FieldOffset(8)] public void* Next;
        [FieldOffset(16)] public VkImageUsageFlags2KHR SharedPresentSupportedUsageFlags;

        public VkSharedPresentSurfaceCapabilities2KHR()
        {
            Next = null;
            SharedPresentSupportedUsageFlags = VkImageUsageFlags2KHR.None;
            sType = VkStructureType.SharedPresentSurfaceCapabilities2KHR;
        }
    }
    /// <summary>
    /// Same shape as the 2KHR variant, but SharedPresentSupportedUsageFlags is the 4-byte image
    /// usage type.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe struct VkSharedPresentSurfaceCapabilitiesKHR
    {
        [FieldOffset(0)] internal readonly VkStructureType sType;
        [FieldOffset(8)] public void* Next;
        [FieldOffset(16)] public VkImageUsageFlags SharedPresentSupportedUsageFlags;

        public VkSharedPresentSurfaceCapabilitiesKHR()
        {
            Next = null;
            SharedPresentSupportedUsageFlags = VkImageUsageFlags.None;
            sType = VkStructureType.SharedPresentSurfaceCapabilitiesKHR;
        }
    }
    /// <summary>
    /// The buffer handle takes 8 bytes, BindCount 4 bytes plus 4 of padding, and Binds points to
    /// BindCount memory binds.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe struct VkSparseBufferMemoryBindInfo
    {
        [FieldOffset(0)] public VkBuffer Buffer;
        [FieldOffset(8)] public int BindCount;
        [FieldOffset(16)] public VkSparseMemoryBind* Binds;

        public VkSparseBufferMemoryBindInfo()
        {
            Buffer = default;
            BindCount = 0;
            Binds = null;
        }
    }
    /// <summary>
    /// 4-byte aspect mask, 12-byte ImageGranularity from 4 to 16, and 4-byte flags give 20 bytes
    /// with no padding.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 20)]
    public struct VkSparseImageFormatProperties
    {
        [FieldOffset(0)] public VkImageAspectFlags AspectMask;
        [FieldOffset(4)] public VkExtent3D ImageGranularity;
        [FieldOffset(16)] public VkSparseImageFormatFlags Flags;

        public VkSparseImageFormatProperties()
        {
            AspectMask = VkImageAspectFlags.None;
            ImageGranularity = default;
            Flags = VkSparseImageFormatFlags.None;
        }
    }
    /// <summary>
    /// The 20-byte properties after the 16-byte header reach 36, padded to 40.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    public unsafe struct VkSparseImageFormatProperties2
    {
        [FieldOffset(0)] internal readonly VkStructureType sType;
        [FieldOffset(8)] public void* Next;
        [FieldOffset(16)] public VkSparseImageFormatProperties Properties;

        public VkSparseImageFormatProperties2()
        {
            Next = null;
            Properties = default;
            sType = VkStructureType.SparseImageFormatProperties2;
        }
    }
    /// <summary>
    /// Subresource fills 0 to 12, Offset 12 to 24 and Extent 24 to 36; 4 bytes of padding then put
    /// the memory handle on the 8-byte boundary at 40.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    public struct VkSparseImageMemoryBind
    {
        [FieldOffset(0)] public VkImageSubresource Subresource;
        [FieldOffset(12)] public VkOffset3D Offset;
        [FieldOffset(24)] public VkExtent3D Extent;
        [FieldOffset(40)] public VkDeviceMemory Memory;
        [FieldOffset(48)] public ByteSize64 MemoryOffset;
        [FieldOffset(56)] public VkSparseMemoryBindFlags Flags;

        public VkSparseImageMemoryBind()
        {
            Subresource = default;
            Offset = default;
            Extent = default;
            Memory = default;
            MemoryOffset = default;
            Flags = VkSparseMemoryBindFlags.None;
        }
    }
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe struct VkSparseImageMemoryBindInfo
    {
        [FieldOffset(0)] public VkImage Image;
        [FieldOffset(8)] public int BindCount;
        [FieldOffset(16)] public VkSparseImageMemoryBind* Binds;

        public VkSparseImageMemoryBindInfo()
        {
            Image = default;
            BindCount = 0;
            Binds = null;
        }
    }
    /// <summary>
    /// ImageMipTailFirstLod sits at 20, directly after the 20-byte FormatProperties, filling the
    /// slot up to 24 where the three 8-byte sizes begin.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public struct VkSparseImageMemoryRequirements
    {
        [FieldOffset(0)] public VkSparseImageFormatProperties FormatProperties;
        [FieldOffset(20)] public int ImageMipTailFirstLod;
        [FieldOffset(24)] public ByteSize64 ImageMipTailSize;
        [FieldOffset(32)] public ByteSize64 ImageMipTailOffset;
        [FieldOffset(40)] public ByteSize64 ImageMipTailStride;

        public VkSparseImageMemoryRequirements()
        {
            FormatProperties = default;
            ImageMipTailFirstLod = 0;
            ImageMipTailSize = default;
            ImageMipTailOffset = default;
            ImageMipTailStride = default;
        }
    }
    /// <summary>
    /// 16 bytes of header plus the 48-byte requirements make exactly 64.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    public unsafe struct VkSparseImageMemoryRequirements2
    {
        [FieldOffset(0)] internal readonly VkStructureType sType;
        [FieldOffset(8)] public void* Next;
        [FieldOffset(16)] public VkSparseImageMemoryRequirements MemoryRequirements;

        public VkSparseImageMemoryRequirements2()
        {
            Next = null;
            MemoryRequirements = default;
            sType = VkStructureType.SparseImageMemoryRequirements2;
        }
    }
    /// <summary>
    /// Same layout as the buffer bind info, with an image handle in place of the buffer; Binds
    /// points to BindCount opaque memory binds.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public unsafe struct VkSparseImageOpaqueMemoryBindInfo
    {
        [FieldOffset(0)] public VkImage Image;
        [FieldOffset(8)] public int BindCount;
        [FieldOffset(16)] public VkSparseMemoryBind* Binds;

        public VkSparseImageOpaqueMemoryBindInfo()
        {
            Image = default;
            BindCount = 0;
            Binds = null;
        }
    }
    /// <summary>
    /// Four 8-byte fields occupy 0 to 32 and the 4-byte Flags at 32 is padded to 40.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    public struct VkSparseMemoryBind
    {
        [FieldOffset(0)] public ByteSize64 ResourceOffset;
        [FieldOffset(8)] public ByteSize64 Size;
        [FieldOffset(16)] public VkDeviceMemory Memory;
        [FieldOffset(24)] public ByteSize64 MemoryOffset;
        [FieldOffset(32)] public VkSparseMemoryBindFlags Flags;

        public VkSparseMemoryBind()
        {
            ResourceOffset = default;
            Size = default;
            Memory = default;
            MemoryOffset = default;
            Flags = VkSparseMemoryBindFlags.None;
        }
    }
    /// <summary>
    /// MapEntries points to MapEntryCount entries, and Data points to a block of DataSize bytes
    /// that those entries index into.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public unsafe struct VkSpecializationInfo
    {
        [FieldOffset(0)] public int MapEntryCount;
        [FieldOffset(8)] public VkSpecializationMapEntry* MapEntries;
        [FieldOffset(16)] public ByteSize64 DataSize;
        [FieldOffset(24)] public void* Data;

        public VkSpecializationInfo()
        {
            MapEntryCount = 0;
            MapEntries = null;
            DataSize = default;
            Data = null;
        }
    }
    /// <summary>
    /// Offset and Size locate one constant inside the specialization data: a 4-byte constant stored
    /// after another 4-byte value has Offset 4 and Size 4, so DataSize must be at least 8.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct VkSpecializationMapEntry
    {
        [FieldOffset(0)] public int ConstantID;
        [FieldOffset(4)] public ByteSize32 Offset;
        [FieldOffset(8)] public ByteSize64 Size;

        public VkSpecializationMapEntry()
        {
            ConstantID = 0;
            Offset = default;
            Size = default;
        }
    }
    /// <summary>
    /// Sixteen 4-byte floats fill exactly 64 bytes; the field order is fixed by the offsets and
    /// must not be regrouped.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    public struct VkSRTDataNV
    {
        [FieldOffset(0)] public float Sx;
        [FieldOffset(4)] public float A;
        [FieldOffset(8)] public float B;
        [FieldOffset(12)] public float Pvx;
        [FieldOffset(16)] public float Sy;
        [FieldOffset(20)] public float C;
        [FieldOffset(24)] public float Pvy;
        [FieldOffset(28)] public float Sz;
        [FieldOffset(32)] public float Pvz;
        [FieldOffset(36)] public float Qx;
        [FieldOffset(40)] public float Qy;
        [FieldOffset(44)] public float Qz;
        [FieldOffset(48)] public float Qw;
        [FieldOffset(52)] public float Tx;
        [FieldOffset(56)] public float Ty;
        [FieldOffset(60)] public float Tz;

        public VkSRTDataNV()
        {
            Sx = 0f;
            A = 0f;
            B = 0f;
            Pvx = 0f;
            Sy = 0f;
            C = 0f;
            Pvy = 0f;
            Sz = 0f;
            Pvz = 0f;
            Qx = 0f;
            Qy = 0f;
            Qz = 0f;
            Qw = 0f;
            Tx = 0f;
            Ty = 0f;
            Tz = 0f;
        }
    }
    /// <summary>
    /// With CompareOp Never the stencil test fails for every fragment, FailOp Keep leaves the
    /// stored value unchanged, and WriteMask 0 allows no stencil bits to be written.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    public struct VkStencilOpState
    {
        [FieldOffset(0)] public VkStencilOp FailOp;
        [FieldOffset(4)] public VkStencilOp PassOp;
        [FieldOffset(8)] public VkStencilOp DepthFailOp;
        [FieldOffset(12)] public VkCompareOp CompareOp;
        [FieldOffset(16)] public int CompareMask;
        [FieldOffset(20)] public int WriteMask;
        [FieldOffset(24)] public int Reference;

        public VkStencilOpState()
        {
            FailOp = VkStencilOp.Keep;
            PassOp = VkStencilOp.Keep;
            DepthFailOp = VkStencilOp.Keep;
            CompareOp = VkCompareOp.Never;
            CompareMask = 0;
            WriteMask = 0;
            Reference = 0;
        }
    }
    /// <summary>
    /// An 8-byte device address followed by an 8-byte stride.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    public struct VkStridedDeviceAddressNV
    {
        [FieldOffset(0)] public VkDeviceAddress StartAddress;
        [FieldOffset(8)] public ByteSize64 StrideInBytes;

        public VkStridedDeviceAddressNV()
        {
            StartAddress = default;
            StrideInBytes = default;
        }
    }
    /// <summary>
    /// Size comes before Stride here, while the region struct below puts Stride first; assign by
    /// name rather than by position.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkStridedDeviceAddressRangeKHR
    {
        [FieldOffset(0)] public VkDeviceAddress Address;
        [FieldOffset(8)] public ByteSize64 Size;
        [FieldOffset(16)] public ByteSize64 Stride;

        public VkStridedDeviceAddressRangeKHR()
        {
            Address = default;
            Size = default;
            Stride = default;
        }
    }
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkStridedDeviceAddressRegionKHR
    {
        [FieldOffset(0)] public VkDeviceAddress DeviceAddress;
        [FieldOffset(8)] public ByteSize64 Stride;
        [FieldOffset(16)] public ByteSize64 Size;

        public VkStridedDeviceAddressRegionKHR()
        {
            DeviceAddress = default;
            Stride = default;
            Size = default;
        }
    }
    /// <summary>
    /// Each count at 16, 40 and 56 is followed by 4 bytes of padding so the pointer after it starts
    /// on an 8-byte boundary.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 72)]
    public unsafe struct VkSubmitInfo
    {
        [FieldOffset(0)] internal readonly VkStructureType sType;
        [FieldOffset(8)] public void* Next;
        [FieldOffset(16)] public int WaitSemaphoreCount;
        [FieldOffset(24)] public VkSemaphore* WaitSemaphores;
        /// <summary>
        /// WaitDstStageMask has no count of its own; it must hold WaitSemaphoreCount entries, one
        /// stage mask per wait semaphore.
        /// </summary>
        [FieldOffset(32)] public VkPipelineStageFlags* WaitDstStageMask;
        [FieldOffset(40)] public int CommandBufferCount;
        [FieldOffset(48)] public VkCommandBuffer* CommandBuffers;
        [FieldOffset(56)] public int SignalSemaphoreCount;
        [FieldOffset(64)] public VkSemaphore* SignalSemaphores;

        public VkSubmitInfo()
        {
            Next = null;
            WaitSemaphoreCount = 0;
            WaitSemaphores = null;
            WaitDstStageMask = null;
            CommandBufferCount = 0;
            CommandBuffers = null;
            SignalSemaphoreCount = 0;
            SignalSemaphores = null;
            sType = VkStructureType.SubmitInfo;
        }
    }
    /// <summary>
    /// Flags at 16 and WaitSemaphoreInfoCount at 20 share one 8-byte slot, so the first array
    /// pointer starts at 24 and the struct is 8 bytes smaller than the first submit info.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    public unsafe struct VkSubmitInfo2
    {
        [FieldOffset(0)] internal readonly VkStructureType sType;
        [FieldOffset(8)] public void* Next;
        [FieldOffset(16)] public VkSubmitFlags Flags;
        [FieldOffset(20)] public int WaitSemaphoreInfoCount;
        [FieldOffset(24)] public VkSemaphoreSubmitInfo* WaitSemaphoreInfos;
        [FieldOffset(32)] public int CommandBufferInfoCount;
        [FieldOffset(40)] public VkCommandBufferSubmitInfo* CommandBufferInfos;
        [FieldOffset(48)] public int SignalSemaphoreInfoCount;
        [FieldOffset(56)] public VkSemaphoreSubmitInfo* SignalSemaphoreInfos;

        public VkSubmitInfo2()
        {
            Next = null;
            Flags = VkSubmitFlags.None;
            WaitSemaphoreInfoCount = 0;
            WaitSemaphoreInfos = null;
            CommandBufferInfoCount = 0;
            CommandBufferInfos = null;
            SignalSemaphoreInfoCount = 0;
            SignalSemaphoreInfos = null;
            sType = VkStructureType.SubmitInfo2;
        }
    }
}
