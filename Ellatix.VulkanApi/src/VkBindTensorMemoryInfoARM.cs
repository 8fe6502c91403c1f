/*
 * Binds a memory object at a byte offset to a tensor, using the same header, handle, memory and
 * offset shape as the buffer and image bind records, in 40 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkBindTensorMemoryInfoARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkTensorARM Tensor;

    [FieldOffset(24)] public VkDeviceMemory Memory;

    [FieldOffset(32)] public ByteSize64 MemoryOffset;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindTensorMemoryInfoARM()
    {
        Next = default(void*);
        Tensor = default(VkTensorARM);
        Memory = default(VkDeviceMemory);
        MemoryOffset = default(ByteSize64);
        // Set last; default(VkBindTensorMemoryInfoARM) bypasses this constructor and leaves sType
        // zeroed.
        sType = VkStructureType.BindTensorMemoryInfoARM;
    }
}
