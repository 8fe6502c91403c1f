/*
 * Supplies the AV1 sequence header, optional decoder model info and operating points that session
 * parameters are built from.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeAV1SessionParametersCreateInfoKHR
{
    public VkVideoEncodeAV1SessionParametersCreateInfoKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoEncodeAV1SessionParametersCreateInfoKHR;
    public void* Next;
    public StdVideoAV1SequenceHeader* StdSequenceHeader;
    public StdVideoEncodeAV1DecoderModelInfo* StdDecoderModelInfo;
    public int StdOperatingPointCount;
    /// <summary>
    /// Array of StdOperatingPointCount entries; with a count of zero nothing is read through it.
    /// </summary>
    public StdVideoEncodeAV1OperatingPointInfo* StdOperatingPoints; // Span
}
