/*
 * Peer memory feature bits, combined by OR; CopySrcBit | CopyDstBit is 3. The KHR names are
 * aliases for each bit.
 */
namespace Ellatix.VulkanApi;

[Flags]
public enum VkPeerMemoryFeatureFlags 
{
    None = 0,
    CopySrcBit = 1,
    CopyDstBit = 2,
    GenericSrcBit = 4,
    GenericDstBit = 8,
    CopySrcBitKHR = CopySrcBit,
    CopyDstBitKHR = CopyDstBit,
    GenericSrcBitKHR = GenericSrcBit,
    GenericDstBitKHR = GenericDstBit,
    FlagBitsMaxEnum = 2147483647
}
