/*
 * Carries hint flags about how decoded video will be used, and is meant to be linked into a Next
 * chain.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoDecodeUsageInfoKHR
{
    public VkVideoDecodeUsageInfoKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoDecodeUsageInfoKHR;
    public void* Next;
    public VkVideoDecodeUsageFlagsKHR VideoUsageHints;
}
