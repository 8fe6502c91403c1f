/*
 * 64-bit Vulkan access masks for synchronization2 barriers, combined with bitwise OR. Because the
 * underlying type is ulong, bits at position 32 and above fit, which a 32-bit enum could not hold.
 * KHR, NV and EXT names that equal an earlier member are aliases for the same bit, not new bits.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkAccessFlags2: ulong
{
    /// <summary>
    /// No flags.
    /// </summary>
    None = 0,

    /// <summary>
    /// Specifies read access to indirect command data read as part of an indirect build, trace, drawing or dispatching command.
    /// </summary>
    IndirectCommandReadBit = 0x00000001UL,

    IndexReadBit = 0x00000002UL,

    VertexAttributeReadBit = 0x00000004UL,

    UniformReadBit = 0x00000008UL,

    InputAttachmentReadBit = 0x00000010UL,

    ShaderReadBit = 0x00000020UL,

    ShaderWriteBit = 0x00000040UL,

    ColorAttachmentReadBit = 0x00000080UL,

    ColorAttachmentWriteBit = 0x00000100UL,

    DepthStencilAttachmentReadBit = 0x00000200UL,

    DepthStencilAttachmentWriteBit = 0x00000400UL,

    TransferReadBit = 0x00000800UL,

    TransferWriteBit = 0x00001000UL,

    HostReadBit = 0x00002000UL,

    HostWriteBit = 0x00004000UL,

    MemoryReadBit = 0x00008000UL,

    MemoryWriteBit = 0x00010000UL,

    /// <summary>
    /// This is the first bit past 32: 0x100000000 is bit 32. Masks must stay ulong, because an
    /// unchecked cast to int or uint turns this bit into zero.
    /// </summary>
    ShaderSampledReadBit = 0x100000000UL,

    ShaderStorageReadBit = 0x200000000UL,

    ShaderStorageWriteBit = 0x400000000UL,

    VideoDecodeReadBitKHR = 0x800000000UL,

    VideoDecodeWriteBitKHR = 0x1000000000UL,

    SamplerHeapReadBitEXT = 0x0200000000000000UL,

    ResourceHeapReadBitEXT = 0x0400000000000000UL,

    /// <summary>
    /// The underscore is only a digit separator, so 0x00000020000_00000 is 0x2000000000, which is
    /// bit 37. It sits just above the video decode bits 35 and 36, and the write bit below is bit
    /// 38.
    /// </summary>
    VideoEncodeReadBitKHR = 0x00000020000_00000UL,

    VideoEncodeWriteBitKHR = 0x00000040000_00000UL,

    ShaderTileAttachmentReadBitQCOM = 0x0008_0000_0000_0000UL,

    ShaderTileAttachmentWriteBitQCOM = 0x0010_0000_0000_0000UL,

    /// <summary>
    /// NoneKHR equals None, so Enum.ToString on a zero mask may print either name.
    /// </summary>
    NoneKHR = 0,

    /// <summary>
    /// Down to ShaderStorageWriteBitKHR, each KHR member repeats the value of its core bit. Testing
    /// a mask for either name gives the same answer.
    /// </summary>
    IndirectCommandReadBitKHR = IndirectCommandReadBit,

    IndexReadBitKHR = IndexReadBit,

    VertexAttributeReadBitKHR = VertexAttributeReadBit,

    UniformReadBitKHR = UniformReadBit,

    InputAttachmentReadBitKHR = InputAttachmentReadBit,

    ShaderReadBitKHR = ShaderReadBit,

    ShaderWriteBitKHR = ShaderWriteBit,

    ColorAttachmentReadBitKHR = ColorAttachmentReadBit,

    ColorAttachmentWriteBitKHR = ColorAttachmentWriteBit,

    DepthStencilAttachmentReadBitKHR = DepthStencilAttachmentReadBit,

    DepthStencilAttachmentWriteBitKHR = DepthStencilAttachmentWriteBit,

    TransferReadBitKHR = TransferReadBit,

    TransferWriteBitKHR = TransferWriteBit,

    HostReadBitKHR = HostReadBit,

    HostWriteBitKHR = HostWriteBit,

    MemoryReadBitKHR = MemoryReadBit,

    MemoryWriteBitKHR = MemoryWriteBit,

    ShaderSampledReadBitKHR = ShaderSampledReadBit,

    ShaderStorageReadBitKHR = ShaderStorageReadBit,

    ShaderStorageWriteBitKHR = ShaderStorageWriteBit,

    /// <summary>
    /// Extension bits also use positions below 32, here bits 25 to 27; for example,
    /// TransformFeedbackWriteBitEXT | HostReadBit is 0x02002000.
    /// </summary>
    TransformFeedbackWriteBitEXT = 0x02000000UL,

    TransformFeedbackCounterReadBitEXT = 0x04000000UL,

    TransformFeedbackCounterWriteBitEXT = 0x08000000UL,

    ConditionalRenderingReadBitEXT = 0x0010_0000UL,

    CommandPreprocessReadBitNV = 0x00020000UL,

    CommandPreprocessWriteBitNV = 0x00040000UL,

    /// <summary>
    /// The EXT preprocess names alias the NV bits 0x20000 and 0x40000, so setting either name sets
    /// the same bit.
    /// </summary>
    CommandPreprocessReadBitEXT = CommandPreprocessReadBitNV,

    CommandPreprocessWriteBitEXT = CommandPreprocessWriteBitNV,

    FragmentShadingRateAttachmentReadBitKHR = 0x0080_0000UL,

    /// <summary>
    /// ShadingRateImageReadBitNV shares bit 23 with the fragment shading rate bit.
    /// </summary>
    ShadingRateImageReadBitNV = FragmentShadingRateAttachmentReadBitKHR,

    AccelerationStructureReadBitKHR = 0x0020_0000UL,

    AccelerationStructureWriteBitKHR = 0x0040_0000UL,

    AccelerationStructureReadBitNV = AccelerationStructureReadBitKHR,

    AccelerationStructureWriteBitNV = AccelerationStructureWriteBitKHR,

    FragmentDensityMapReadBitEXT = 0x0100_0000UL,

    ColorAttachmentReadNoncoherentBitEXT = 0x0008_0000UL,

    DescriptorBufferReadBitEXT = 0x20000000000UL,

    InvocationMaskReadBitHUAWEI = 0x8000000000UL,

    ShaderBindingTableReadBitKHR = 0x10000000000UL,

    MicromapReadBitEXT = 0x100000000000UL,

    MicromapWriteBitEXT = 0x200000000000UL,

    OpticalFlowReadBitNV = 0x40000000000UL,

    OpticalFlowWriteBitNV = 0x80000000000UL,

    /// <summary>
    /// DataGraphReadBitARM is bit 47 and DataGraphWriteBitARM is bit 48, written in different hex
    /// styles but adjacent.
    /// </summary>
    DataGraphReadBitARM = 0x0000800000000000UL,

    DataGraphWriteBitARM = 0x0001_0000_0000_0000UL,

    /// <summary>
    /// The decompression bits are 55 and 56; the heap bits above are 57 and 58.
    /// </summary>
    MemoryDecompressionReadBitEXT = 0x0080_0000_0000_0000UL,

    MemoryDecompressionWriteBitEXT = 0x0100_0000_0000_0000UL,
}
