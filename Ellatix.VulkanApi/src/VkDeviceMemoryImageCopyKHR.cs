/*
 * Describes a copy between a device address range and an image region. The address side (range,
 * flags, row length and image height) fills offsets 16–44, and the image side fills 44–88.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 88)]
public unsafe struct VkDeviceMemoryImageCopyKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDeviceAddressRangeKHR AddressRange;
    [FieldOffset(32)] public VkAddressCommandFlagsKHR AddressFlags;
    [FieldOffset(36)] public int AddressRowLength;
    [FieldOffset(40)] public int AddressImageHeight;
    [FieldOffset(44)] public VkImageSubresourceLayers ImageSubresource;
    [FieldOffset(60)] public VkImageLayout ImageLayout;
    /// <summary>
    /// ImageOffset and ImageExtent each take 12 bytes, at 64–76 and 76–88, which ends exactly at
    /// Size 88.
    /// </summary>
    [FieldOffset(64)] public VkOffset3D ImageOffset;
    [FieldOffset(76)] public VkExtent3D ImageExtent;

    public VkDeviceMemoryImageCopyKHR()
    {
        Next = null;
        AddressRange = default;
        AddressFlags = default;
        AddressRowLength = 0;
        AddressImageHeight = 0;
        ImageSubresource = default;
        ImageLayout = default;
        ImageOffset = default;
        ImageExtent = default;

        sType = VkStructureType.DeviceMemoryImageCopyKHR;
    }
}
