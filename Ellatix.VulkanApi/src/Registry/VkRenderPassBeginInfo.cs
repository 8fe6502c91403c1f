/*
 * A 64-byte native block giving the render pass and framebuffer to begin, the area to render, and
 * clear values as a counted array.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public partial struct VkRenderPassBeginInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkRenderPass RenderPass;
    [FieldOffset(24)] public VkFramebuffer Framebuffer;
    [FieldOffset(32)] public VkRect2D RenderArea;
    /// <summary>
    /// Counts the VkClearValue entries at ClearValues. The count takes bytes 48 to 51 and bytes 52
    /// to 55 are padding, so the pointer lands 8-byte aligned at 56.
    /// </summary>
    [FieldOffset(48)] public int ClearValueCount;
    [FieldOffset(56)] public unsafe VkClearValue* ClearValues;

    public VkRenderPassBeginInfo()
    {
        sType = VkStructureType.RenderPassBeginInfo;
    }
}
