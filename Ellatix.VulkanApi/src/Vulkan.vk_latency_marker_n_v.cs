/*
 * NV latency markers numbered 0 to 11. Start and end pairs take adjacent values, start first
 * (PresentStartNV 4, PresentEndNV 5), while InputSampleNV and TriggerFlashNV stand alone.
 */
namespace Ellatix.VulkanApi;

public enum VkLatencyMarkerNV 
{
    SimulationStartNV = 0,
    SimulationEndNV = 1,
    RendersubmitStartNV = 2,
    RendersubmitEndNV = 3,
    PresentStartNV = 4,
    PresentEndNV = 5,
    InputSampleNV = 6,
    TriggerFlashNV = 7,
    OutOfBandRendersubmitStartNV = 8,
    OutOfBandRendersubmitEndNV = 9,
    OutOfBandPresentStartNV = 10,
    OutOfBandPresentEndNV = 11,
    MaxEnumNV = 2147483647
}
