/*
 * The driver fills this output structure with the highest VP9 level it can decode, found through a
 * Next chain.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Sequential)]
public unsafe partial struct VkVideoDecodeVP9CapabilitiesKHR
{
    public VkVideoDecodeVP9CapabilitiesKHR() { }

    internal readonly VkStructureType sType = VkStructureType.VideoDecodeVP9CapabilitiesKHR;
    public void* Next;
    public StdVideoVP9Level MaxLevel;
}
