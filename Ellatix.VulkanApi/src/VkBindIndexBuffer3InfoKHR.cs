/*
 * Binds an index buffer by device address range instead of a buffer handle, with address flags and
 * the index type packed into the 8 bytes after the range.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkBindIndexBuffer3InfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkDeviceAddressRangeKHR AddressRange;

    [FieldOffset(32)] public VkAddressCommandFlagsKHR AddressFlags;

    [FieldOffset(36)] public VkIndexType IndexType;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindIndexBuffer3InfoKHR()
    {
        Next = default(void*);
        AddressRange = default(VkDeviceAddressRangeKHR);
        AddressFlags = VkAddressCommandFlagsKHR.None;
        // Starts with 16-bit indices; IndexType must be changed when the range holds indices of
        // another width.
        IndexType = VkIndexType.UInt16;
        sType = VkStructureType.BindIndexBuffer3InfoKHR;
    }
}
