/*
 * Points to AttachmentImageInfoCount VkFramebufferAttachmentImageInfo records at offset 24, behind
 * the tag, Next and count, 32 bytes in all. Each pointed record keeps its own tag, so fill the
 * array with instances built by new.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkFramebufferAttachmentsCreateInfo
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkFramebufferAttachmentsCreateInfo
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int AttachmentImageInfoCount = default;

    [FieldOffset(24)]
    public unsafe VkFramebufferAttachmentImageInfo* AttachmentImageInfos;

    public unsafe VkFramebufferAttachmentsCreateInfo()
    {
        Next = default;
        AttachmentImageInfoCount = default;
        AttachmentImageInfos = default;
        sType = VkStructureType.FramebufferAttachmentsCreateInfo;
    }
}
