/*
 * The driver fills this output structure with general encode limits: capability and rate-control
 * mode flags, maximum layers, bitrate and quality levels, input picture granularity and supported
 * feedback flags.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeCapabilitiesKHR
{
    public VkVideoEncodeCapabilitiesKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoEncodeCapabilitiesKHR;
    public void* Next;
    public VkVideoEncodeCapabilityFlagsKHR Flags;
    public VkVideoEncodeRateControlModeFlagsKHR RateControlModes;
    public int MaxRateControlLayers;
    public nint MaxBitrate;
    /// <summary>
    /// Valid quality levels run from zero to MaxQualityLevels minus one.
    /// </summary>
    public int MaxQualityLevels;
    public VkExtent2D EncodeInputPictureGranularity;
    public VkVideoEncodeFeedbackFlagsKHR SupportedEncodeFeedbackFlags;
}
