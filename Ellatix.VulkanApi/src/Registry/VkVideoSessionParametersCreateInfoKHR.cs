/*
 * Native creation parameters for video-session parameters: flags padded to 24, then two 8-byte
 * handles, an optional template parameters object at 24 and the owning video session at 32.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkVideoSessionParametersCreateInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkVideoSessionParametersCreateFlagsKHR Flags;
    [FieldOffset(24)] public VkVideoSessionParametersKHR VideoSessionParametersTemplate;
    [FieldOffset(32)] public VkVideoSessionKHR VideoSession;

    public VkVideoSessionParametersCreateInfoKHR()
    {
        sType = VkStructureType.VideoSessionParametersCreateInfoKHR;
    }
}
