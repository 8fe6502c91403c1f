/*
 * Three quantizer index values, one per frame type, embedded directly inside other structures.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeAV1QIndexKHR
{
    public int IntraQIndex;
    public int PredictiveQIndex;
    public int BipredictiveQIndex;
}
