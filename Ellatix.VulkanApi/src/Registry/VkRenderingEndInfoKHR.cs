/*
 * Holds only the type tag and the Next chain pointer, 16 bytes, so any extra data must come
 * through the chain.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkRenderingEndInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;

    public VkRenderingEndInfoKHR()
    {
        sType = VkStructureType.RenderingEndInfoKHR;
    }
}
