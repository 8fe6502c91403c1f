/*
 * Wraps a pointer to standard AV1 reference info for one picture slot; the struct does not own the
 * data it points to.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeAV1DpbSlotInfoKHR
{
    public VkVideoEncodeAV1DpbSlotInfoKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoEncodeAV1DpbSlotInfoKHR;
    public void* Next;
    public StdVideoEncodeAV1ReferenceInfo* StdReferenceInfo;
}
