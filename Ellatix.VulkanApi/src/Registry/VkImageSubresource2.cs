/*
 * Wraps the 12-byte subresource selector behind the extensible sType/Next header. The payload ends
 * at 16 + 12 = 28, which is padded to 32 for the pointer's alignment.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkImageSubresource2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkImageSubresource ImageSubresource;

    public VkImageSubresource2()
    {
        sType = VkStructureType.ImageSubresource2;
    }
}
