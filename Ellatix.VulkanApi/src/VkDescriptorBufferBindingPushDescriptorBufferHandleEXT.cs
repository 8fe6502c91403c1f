/*
 * Fixed 24-byte chain struct carrying only a buffer handle, placed in the Next chain of a
 * descriptor buffer binding.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDescriptorBufferBindingPushDescriptorBufferHandleEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DescriptorBufferBindingPushDescriptorBufferHandleEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkBuffer Buffer;

    public VkDescriptorBufferBindingPushDescriptorBufferHandleEXT() { }
}
