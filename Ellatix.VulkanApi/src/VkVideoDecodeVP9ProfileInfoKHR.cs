/*
 * Selects the VP9 profile for a video profile description, linked in through a Next chain.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoDecodeVP9ProfileInfoKHR
{
    public VkVideoDecodeVP9ProfileInfoKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoDecodeVP9ProfileInfoKHR;
    public void* Next;
    public StdVideoVP9Profile StdProfile;
}
