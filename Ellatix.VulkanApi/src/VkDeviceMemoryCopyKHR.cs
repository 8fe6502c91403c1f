/*
 * Describes one device memory copy as a source side and a destination side, each a 16-byte address
 * range followed by its flags. The source fills offsets 16–40 and the destination 40–64.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkDeviceMemoryCopyKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDeviceAddressRangeKHR SrcRange;
    [FieldOffset(32)] public VkAddressCommandFlagsKHR SrcFlags;
    [FieldOffset(40)] public VkDeviceAddressRangeKHR DstRange;
    [FieldOffset(56)] public VkAddressCommandFlagsKHR DstFlags;

    public VkDeviceMemoryCopyKHR()
    {
        Next = null;
        // After construction, every member except sType is zero or default.
        SrcRange = default;
        SrcFlags = default;
        DstRange = default;
        DstFlags = default;

        sType = VkStructureType.DeviceMemoryCopyKHR;
    }
}
