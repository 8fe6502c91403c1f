/*
 * Wraps VkSubresourceLayout after the type tag and chain pointer, and the inner layout fills bytes
 * 16 to 55.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public partial struct VkSubresourceLayout2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSubresourceLayout SubresourceLayout;

    public VkSubresourceLayout2()
    {
        sType = VkStructureType.SubresourceLayout2;
    }
}
