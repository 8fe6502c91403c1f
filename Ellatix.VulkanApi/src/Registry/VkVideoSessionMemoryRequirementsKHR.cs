/*
 * Native record for one memory binding of a video session: bind index at 16, padded so the 24-byte
 * memory-requirements record runs from 24 to 48.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkVideoSessionMemoryRequirementsKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int MemoryBindIndex;
    [FieldOffset(24)] public VkMemoryRequirements MemoryRequirements;

    public VkVideoSessionMemoryRequirementsKHR()
    {
        sType = VkStructureType.VideoSessionMemoryRequirementsKHR;
    }
}
