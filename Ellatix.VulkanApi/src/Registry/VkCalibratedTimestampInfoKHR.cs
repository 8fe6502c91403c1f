/*
 * Native-layout 24-byte struct selecting a time domain; new() fills sType, while
 * default(VkCalibratedTimestampInfoKHR) leaves it unset.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkCalibratedTimestampInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkTimeDomainKHR TimeDomain;

    public VkCalibratedTimestampInfoKHR()
    {
        sType = VkStructureType.CalibratedTimestampInfoKHR;
    }
}
