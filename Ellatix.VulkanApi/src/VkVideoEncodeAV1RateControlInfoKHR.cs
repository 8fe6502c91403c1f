/*
 * AV1 rate-control settings for an encode session: flags, GOP length, key-frame period,
 * consecutive bipredictive frame count and number of temporal layers.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeAV1RateControlInfoKHR
{
    public VkVideoEncodeAV1RateControlInfoKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoEncodeAV1RateControlInfoKHR;
    public void* Next;
    public VkVideoEncodeAV1RateControlFlagsKHR Flags;
    public int GopFrameCount;
    public int KeyFramePeriod;
    public int ConsecutiveBipredictiveFrameCount;
    public int TemporalLayerCount;
}
