/*
 * A 64-bit form of the image usage flags. Its members carry the same values as the matching
 * VkImageUsageFlags names, so a usage value converts between the two by a numeric cast; the
 * largest is 1 << 27.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkImageUsageFlags2KHR : ulong
{
    None = 0,
    TransferSrcBitKHR = 1,
    TransferDstBitKHR = 2,
    SampledBitKHR = 4,
    StorageBitKHR = 8,
    ColorAttachmentBitKHR = 16,
    DepthStencilAttachmentBitKHR = 32,
    TransientAttachmentBitKHR = 64,
    InputAttachmentBitKHR = 128,
    FragmentShadingRateAttachmentBitKHR = 256,
    FragmentDensityMapBitEXT = 512,
    VideoDecodeDstBitKHR = 1024,
    VideoDecodeSrcBitKHR = 2048,
    VideoDecodeDpbBitKHR = 4096,
    VideoEncodeDstBitKHR = 8192,
    VideoEncodeSrcBitKHR = 16384,
    VideoEncodeDpbBitKHR = 32768,
    InvocationMaskBitHUAWEI = 262144,
    AttachmentFeedbackLoopBitEXT = 524288,
    SampleWeightBitQCOM = 1048576,
    SampleBlockMatchBitQCOM = 2097152,
    HostTransferBitKHR = 4194304,
    TensorAliasingBitARM = 8388608,
    VideoEncodeQuantizationDeltaMapBitKHR = 33554432,
    VideoEncodeEmphasisMapBitKHR = 67108864,
    TileMemoryBitQCOM = 134217728,
}
