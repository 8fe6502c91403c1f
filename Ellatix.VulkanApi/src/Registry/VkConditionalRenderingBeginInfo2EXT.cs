/*
 * Native 40-byte begin info for conditional rendering that takes a device address range instead of
 * a buffer and offset.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkConditionalRenderingBeginInfo2EXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Embedded by value in bytes 16 to 31. The two 4-byte flag fields follow at 32 and 36.
    /// </summary>
    [FieldOffset(16)] public VkDeviceAddressRangeKHR AddressRange;
    [FieldOffset(32)] public VkAddressCommandFlagsKHR AddressFlags;
    [FieldOffset(36)] public VkConditionalRenderingFlagsEXT Flags;

    public VkConditionalRenderingBeginInfo2EXT()
    {
        sType = VkStructureType.ConditionalRenderingBeginInfo2EXT;
    }
}
