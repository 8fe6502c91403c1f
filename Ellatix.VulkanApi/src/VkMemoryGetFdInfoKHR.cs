/*
 * Native 32-byte layout naming a memory object handle at 16 and a handle type at 24, the last
 * field before the 32-byte end. The constructor stamps sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkMemoryGetFdInfoKHR
{
    public unsafe VkMemoryGetFdInfoKHR()
    {
        // Trivial fields.
        this.Next = default;
        this.Memory = default;
        this.HandleType = default;

        this.sType = VkStructureType.MemoryGetFdInfoKHR;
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
