/*
 * Per-layer AV1 rate-control bounds. Each Bool32 flag decides whether the value declared right
 * after it is applied, and the paired value is ignored when its flag is false.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeAV1RateControlLayerInfoKHR
{
    public VkVideoEncodeAV1RateControlLayerInfoKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoEncodeAV1RateControlLayerInfoKHR;
    public void* Next;
    public Bool32 UseMinQIndex;
    public VkVideoEncodeAV1QIndexKHR MinQIndex;
    public Bool32 UseMaxQIndex;
    public VkVideoEncodeAV1QIndexKHR MaxQIndex;
    public Bool32 UseMaxFrameSize;
    public VkVideoEncodeAV1FrameSizeKHR MaxFrameSize;
}
