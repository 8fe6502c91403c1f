/*
 * Native 32-byte entry naming one command buffer and a device mask for a submission. The
 * constructor sets sType.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkCommandBufferSubmitInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkCommandBuffer CommandBuffer;
    /// <summary>
    /// Occupies bytes 24 to 27; the last four bytes are padding.
    /// </summary>
    [FieldOffset(24)] public int DeviceMask;

    public VkCommandBufferSubmitInfo()
    {
        sType = VkStructureType.CommandBufferSubmitInfo;
    }
}
