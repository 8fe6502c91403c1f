/*
 * Native video profile record: after the type tag and chain pointer, four 4-byte flag fields give
 * codec operation, chroma subsampling, luma bit depth and chroma bit depth, filling 16 to 32.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkVideoProfileInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkVideoCodecOperationFlagsKHR VideoCodecOperation;
    [FieldOffset(20)] public VkVideoChromaSubsamplingFlagsKHR ChromaSubsampling;
    [FieldOffset(24)] public VkVideoComponentBitDepthFlagsKHR LumaBitDepth;
    [FieldOffset(28)] public VkVideoComponentBitDepthFlagsKHR ChromaBitDepth;

    public VkVideoProfileInfoKHR()
    {
        sType = VkStructureType.VideoProfileInfoKHR;
    }
}
