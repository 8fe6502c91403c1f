/*
 * An 8-byte union. All four pointers share offset 0, so only the one matching the descriptor type
 * in use holds a meaningful value.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct VkResourceDescriptorDataEXT
{
    [FieldOffset(0)] public unsafe VkImageDescriptorInfoEXT* Image;
    [FieldOffset(0)] public unsafe VkTexelBufferDescriptorInfoEXT* TexelBuffer;
    [FieldOffset(0)] public unsafe VkDeviceAddressRangeEXT* AddressRange;
    [FieldOffset(0)] public unsafe VkTensorViewCreateInfoARM* TensorARM;
}
