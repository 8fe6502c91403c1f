/*
 * Output structure giving the lowest and highest quantizer index delta allowed in an AV1
 * quantization map.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeAV1QuantizationMapCapabilitiesKHR
{
    public VkVideoEncodeAV1QuantizationMapCapabilitiesKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoEncodeAV1QuantizationMapCapabilitiesKHR;
    public void* Next;
    public int MinQIndexDelta;
    public int MaxQIndexDelta;
}
