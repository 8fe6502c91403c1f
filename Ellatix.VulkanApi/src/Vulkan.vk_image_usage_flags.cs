/*
 * Bit flags for how an image will be used. Each distinct usage is a power of two, up to 134217728
 * (1 << 27), and the members are declared out of numeric order.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkImageUsageFlags 
{
    None = 0,
    TransferSrcBit = 1,
    TransferDstBit = 2,
    SampledBit = 4,
    StorageBit = 8,
    ColorAttachmentBit = 16,
    DepthStencilAttachmentBit = 32,
    TransientAttachmentBit = 64,
    InputAttachmentBit = 128,
    HostTransferBit = 4194304,
    VideoDecodeDstBitKHR = 1024,
    VideoDecodeSrcBitKHR = 2048,
    VideoDecodeDpbBitKHR = 4096,
    FragmentDensityMapBitEXT = 512,
    FragmentShadingRateAttachmentBitKHR = 256,
    VideoEncodeDstBitKHR = 8192,
    VideoEncodeSrcBitKHR = 16384,
    VideoEncodeDpbBitKHR = 32768,
    AttachmentFeedbackLoopBitEXT = 524288,
    InvocationMaskBitHUAWEI = 262144,
    SampleWeightBitQCOM = 1048576,
    SampleBlockMatchBitQCOM = 2097152,
    TensorAliasingBitARM = 8388608,
    TileMemoryBitQCOM = 134217728,
    VideoEncodeQuantizationDeltaMapBitKHR = 33554432,
    VideoEncodeEmphasisMapBitKHR = 67108864,
    /// <summary>
    /// ShadingRateImageBitNV and HostTransferBitEXT are aliases for 256 and 4194304.
    /// </summary>
    ShadingRateImageBitNV = FragmentShadingRateAttachmentBitKHR,
    HostTransferBitEXT = HostTransferBit,
    FlagBitsMaxEnum = 2147483647,
    /// <summary>
    /// The short names repeat the values of seven of the Bit members, so ToString may print either
    /// form.
    /// </summary>
    ColorAttachment = 16,
    DepthStencilAttachment = 32,
    InputAttachment = 128,
    Sampled = 4,
    Storage = 8,
    TransferDst = 2,
    TransferSrc = 1,
}
