/*
 * A 24-byte semaphore creation block: type tag, extension chain pointer and flags, with the tag
 * set by the parameterless constructor.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkSemaphoreCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSemaphoreCreateFlags Flags;

    public VkSemaphoreCreateInfo()
    {
        sType = VkStructureType.SemaphoreCreateInfo;
    }
}
