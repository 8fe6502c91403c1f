/*
 * Output structure giving per-partition encode feedback limits: the most entries that can be
 * reported and which feedback flags are supported.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeFeedback2CapabilitiesKHR
{
    public VkVideoEncodeFeedback2CapabilitiesKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoEncodeFeedback2CapabilitiesKHR;
    public void* Next;
    public int MaxPerPartitionFeedbackEntries;
    public VkVideoEncodePerPartitionFeedbackFlagsKHR SupportedPerPartitionEncodeFeedbackFlags;
}
