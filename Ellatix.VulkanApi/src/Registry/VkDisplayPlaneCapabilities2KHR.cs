/*
 * Tagged wrapper around plane capabilities: 16 header bytes plus the 68-byte inner struct reach
 * 84, padded to 88.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 88)]
public partial struct VkDisplayPlaneCapabilities2KHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDisplayPlaneCapabilitiesKHR Capabilities;

    public VkDisplayPlaneCapabilities2KHR()
    {
        sType = VkStructureType.DisplayPlaneCapabilities2KHR;
    }
}
