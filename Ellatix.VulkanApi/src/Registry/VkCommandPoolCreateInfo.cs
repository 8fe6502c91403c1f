/*
 * Native 24-byte info for creating a command pool for one queue family, with flags. Construct it
 * with new() so that sType gets set.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkCommandPoolCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkCommandPoolCreateFlags Flags;
    [FieldOffset(20)] public int QueueFamilyIndex;

    public VkCommandPoolCreateInfo()
    {
        sType = VkStructureType.CommandPoolCreateInfo;
    }
}
