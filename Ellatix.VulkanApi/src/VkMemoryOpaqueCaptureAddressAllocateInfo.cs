/*
 * Native 24-byte layout carrying one pointer-sized OpaqueCaptureAddress after the header. That
 * value fills its 8-byte slot only where nint is 8 bytes, as in a 64-bit process.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkMemoryOpaqueCaptureAddressAllocateInfo
{
    public unsafe VkMemoryOpaqueCaptureAddressAllocateInfo()
    {
        // Trivial fields.
        this.Next = default;
        this.OpaqueCaptureAddress = default;

        this.sType = VkStructureType.MemoryOpaqueCaptureAddressAllocateInfo;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public nint OpaqueCaptureAddress;
}
