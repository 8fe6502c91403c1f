/*
 * The tagged form of VkSubpassDescription, using VkAttachmentReference2 and adding a view mask.
 * The fields keep the same order, shifted past the 16-byte header, for 88 bytes in all.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 88)]
public partial struct VkSubpassDescription2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSubpassDescriptionFlags Flags;
    [FieldOffset(20)] public VkPipelineBindPoint PipelineBindPoint;
    [FieldOffset(24)] public int ViewMask;
    [FieldOffset(28)] public int InputAttachmentCount;
    [FieldOffset(32)] public unsafe VkAttachmentReference2* InputAttachments;
    [FieldOffset(40)] public int ColorAttachmentCount;
    [FieldOffset(48)] public unsafe VkAttachmentReference2* ColorAttachments;
    /// <summary>
    /// Shares ColorAttachmentCount with ColorAttachments rather than carrying its own count.
    /// </summary>
    [FieldOffset(56)] public unsafe VkAttachmentReference2* ResolveAttachments;
    [FieldOffset(64)] public unsafe VkAttachmentReference2* DepthStencilAttachment;
    /// <summary>
    /// The count at byte 72 leaves bytes 76 to 79 as padding, so the pointer lands on 80.
    /// </summary>
    [FieldOffset(72)] public int PreserveAttachmentCount;
    [FieldOffset(80)] public unsafe int* PreserveAttachments;

    public VkSubpassDescription2()
    {
        sType = VkStructureType.SubpassDescription2;
    }
}
