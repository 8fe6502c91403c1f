/*
 * Native 32-byte layout with the same shape as VkMemoryGetFdInfoKHR: a memory handle at 16 and a
 * handle type at 24. It differs only in the sType value the constructor stamps.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkMemoryGetRemoteAddressInfoNV
{
    public unsafe VkMemoryGetRemoteAddressInfoNV()
    {
        // Trivial fields.
        this.Next = default;
        this.Memory = default;
        this.HandleType = default;

        this.sType = VkStructureType.MemoryGetRemoteAddressInfoNV;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkDeviceMemory Memory;

    [FieldOffset(24)]
    public VkExternalMemoryHandleTypeFlags HandleType;
}
