/*
 * Native address range: an 8-byte device address at 0 and an 8-byte size at 8, 16 bytes in total.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkDeviceAddressRangeEXT
{
    [FieldOffset(0)] public VkDeviceAddress Address;
    [FieldOffset(8)] public ByteSize64 Size;
}
