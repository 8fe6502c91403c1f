/*
 * Carries one int count of reserved external queues at offset 16 after the tag and Next, in 24
 * bytes. The parameterless constructor zeroes that count and Next and writes the
 * ExternalComputeQueueDeviceCreateInfoNV tag; default leaves sType zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalComputeQueueDeviceCreateInfoNV
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExternalComputeQueueDeviceCreateInfoNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int ReservedExternalQueues = default;

    public unsafe VkExternalComputeQueueDeviceCreateInfoNV()
    {
        Next = default;
        ReservedExternalQueues = default;
        sType = VkStructureType.ExternalComputeQueueDeviceCreateInfoNV;
    }
}
