/*
 * Tells the encoder how many intra, predictive and bipredictive frames remain in the current GOP;
 * the counts matter only when UseGopRemainingFrames is true.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeAV1GopRemainingFrameInfoKHR
{
    public VkVideoEncodeAV1GopRemainingFrameInfoKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoEncodeAV1GopRemainingFrameInfoKHR;
    public void* Next;
    public Bool32 UseGopRemainingFrames;
    public int GopRemainingIntra;
    public int GopRemainingPredictive;
    public int GopRemainingBipredictive;
}
