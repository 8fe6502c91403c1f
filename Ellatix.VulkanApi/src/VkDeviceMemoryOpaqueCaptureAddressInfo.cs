/*
 * Names one VkDeviceMemory handle for an opaque capture address query. Memory at 16 is the only
 * payload and starts as the default handle.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDeviceMemoryOpaqueCaptureAddressInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDeviceMemory Memory;

    public VkDeviceMemoryOpaqueCaptureAddressInfo()
    {
        Next = null;
        Memory = default;

        sType = VkStructureType.DeviceMemoryOpaqueCaptureAddressInfo;
    }
}
