/*
 * Native 24-byte layout carrying a single tensor handle after the sType and Next header. The
 * constructor zeroes the handle and stamps the matching structure type.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkMemoryDedicatedAllocateInfoTensorARM
{
    public unsafe VkMemoryDedicatedAllocateInfoTensorARM()
    {
        // Trivial fields.
        this.Next = default;
        this.Tensor = default;

        this.sType = VkStructureType.MemoryDedicatedAllocateInfoTensorARM;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkTensorARM Tensor;
}
