/*
 * A 24-byte block stating how the contents of the next subpass are recorded, with the type tag set
 * by the constructor.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkSubpassBeginInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSubpassContents Contents;

    public VkSubpassBeginInfo()
    {
        sType = VkStructureType.SubpassBeginInfo;
    }
}
