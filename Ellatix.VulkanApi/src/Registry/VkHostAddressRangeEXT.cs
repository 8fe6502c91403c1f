/*
 * Uses the same 16-byte address-and-size layout as the Const form, and has no sType, so it needs
 * no constructor.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkHostAddressRangeEXT
{
    [FieldOffset(0)] public unsafe void* Address;
    [FieldOffset(8)] public nuint Size;
}
