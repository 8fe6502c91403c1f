/*
 * Plain 12-byte layout of three 4-byte values with no sType, Next or pointers. Its size and
 * offsets are therefore the same in 32-bit and 64-bit processes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public partial struct VkInputAttachmentAspectReference
{
    public VkInputAttachmentAspectReference()
    {
        // Trivial fields.
        this.Subpass = default;
        this.InputAttachmentIndex = default;
        this.AspectMask = default;
    }

    [FieldOffset(0)]
    public int Subpass;

    [FieldOffset(4)]
    public int InputAttachmentIndex;

    [FieldOffset(8)]
    public VkImageAspectFlags AspectMask;
}
