/*
 * Fixed 24-byte chain struct carrying the tensor view handle whose descriptor is being requested.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDescriptorGetTensorInfoARM {
    [FieldOffset(0)] internal readonly VkStructureType sType = DescriptorGetTensorInfoARM;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkTensorViewARM TensorView;

    public VkDescriptorGetTensorInfoARM() { }
}
