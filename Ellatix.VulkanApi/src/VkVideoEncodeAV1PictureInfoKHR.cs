/*
 * Per-picture AV1 encode parameters: prediction mode, rate-control group, constant quantizer
 * index, a standard picture info pointer, reference slot indices and two header flags.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeAV1PictureInfoKHR
{
    public VkVideoEncodeAV1PictureInfoKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoEncodeAV1PictureInfoKHR;
    public void* Next;
    public VkVideoEncodeAV1PredictionModeKHR PredictionMode;
    public VkVideoEncodeAV1RateControlGroupKHR RateControlGroup;
    public int ConstantQIndex;
    public StdVideoEncodeAV1PictureInfo* StdPictureInfo;
    /// <summary>
    /// Seven slot indices held inline as a fixed buffer, so reading them needs unsafe or fixed
    /// access.
    /// </summary>
    public fixed int ReferenceNameSlotIndices[7];
    public Bool32 PrimaryReferenceCdfOnly;
    public Bool32 GenerateObuExtensionHeader;
}
