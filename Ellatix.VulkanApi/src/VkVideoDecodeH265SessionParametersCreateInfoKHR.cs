/*
 * Describes an H.265 decode session-parameters object: capacity limits for stored VPS, SPS and PPS
 * entries, plus an optional pointer to initial entries to add.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoDecodeH265SessionParametersCreateInfoKHR
{
    /// <summary>
    /// The explicit parameterless constructor makes new() run the sType initializer; a default
    /// value leaves sType zero.
    /// </summary>
    public VkVideoDecodeH265SessionParametersCreateInfoKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoDecodeH265SessionParametersCreateInfoKHR;
    public void* Next;
    public int MaxStdVPSCount;
    public int MaxStdSPSCount;
    public int MaxStdPPSCount;
    public VkVideoDecodeH265SessionParametersAddInfoKHR* ParametersAddInfo;
}
