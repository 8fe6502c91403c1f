/*
 * Pairs two pointers, one to an image create info and one to a subresource, so a subresource can
 * be described without a created image. Both pointers start null.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDeviceImageSubresourceInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkImageCreateInfo* CreateInfo;
    [FieldOffset(24)] public VkImageSubresource2* Subresource;

    public VkDeviceImageSubresourceInfo()
    {
        Next = null;
        CreateInfo = null;
        Subresource = null;

        sType = VkStructureType.DeviceImageSubresourceInfo;
    }
}
