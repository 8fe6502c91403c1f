/*
 * Fixed 32-byte chain struct binding a descriptor buffer by device address together with its usage
 * flags; Usage defaults to None until the caller sets it.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDescriptorBufferBindingInfoEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DescriptorBufferBindingInfoEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDeviceAddress Address;
    [FieldOffset(24)] public VkBufferUsageFlags Usage = VkBufferUsageFlags.None;

    public VkDescriptorBufferBindingInfoEXT() { }
}
