/*
 * Native 32-byte info for beginning a command buffer, holding usage flags and an optional pointer
 * to inheritance info.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkCommandBufferBeginInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkCommandBufferUsageFlags Flags;
    /// <summary>
    /// Points to memory outside this struct, which must remain valid until the call that uses this
    /// struct returns.
    /// </summary>
    [FieldOffset(24)] public unsafe VkCommandBufferInheritanceInfo* InheritanceInfo;

    public VkCommandBufferBeginInfo()
    {
        sType = VkStructureType.CommandBufferBeginInfo;
    }
}
