/*
 * Three frame-size values, one per frame type, embedded as a plain value with no sType or Next.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeAV1FrameSizeKHR
{
    public int IntraFrameSize;
    public int PredictiveFrameSize;
    public int BipredictiveFrameSize;
}
