/*
 * Output struct that receives an image view's device address and the 64-bit byte size of the
 * memory behind it.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkImageViewAddressPropertiesNVX
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDeviceAddress DeviceAddress;
    [FieldOffset(24)] public ByteSize64 Size;

    public VkImageViewAddressPropertiesNVX()
    {
        sType = VkStructureType.ImageViewAddressPropertiesNVX;
    }
}
