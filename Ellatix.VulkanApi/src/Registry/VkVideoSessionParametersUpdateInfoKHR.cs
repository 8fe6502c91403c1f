/*
 * Native update header for video-session parameters, padded to 24 bytes; Vulkan requires
 * UpdateSequenceCount to be one more than that of the previous update.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkVideoSessionParametersUpdateInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int UpdateSequenceCount;

    public VkVideoSessionParametersUpdateInfoKHR()
    {
        sType = VkStructureType.VideoSessionParametersUpdateInfoKHR;
    }
}
