/*
 * Selects the AV1 profile for an encode video profile description, linked in through a Next chain.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoEncodeAV1ProfileInfoKHR
{
    public VkVideoEncodeAV1ProfileInfoKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoEncodeAV1ProfileInfoKHR;
    public void* Next;
    public StdVideoAV1Profile StdProfile;
}
