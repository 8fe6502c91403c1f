/*
 * Points to one VkAttachmentReference2 at offset 16 and stores a texel size as an inline
 * VkExtent2D at 24, filling 32 bytes. The struct holds only the pointer, so the referenced
 * attachment record must stay alive while this one is in use.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkFragmentShadingRateAttachmentInfoKHR
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkFragmentShadingRateAttachmentInfoKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public unsafe VkAttachmentReference2* FragmentShadingRateAttachment;

    [FieldOffset(24)]
    public VkExtent2D ShadingRateAttachmentTexelSize = default;

    public unsafe VkFragmentShadingRateAttachmentInfoKHR()
    {
        Next = default;
        FragmentShadingRateAttachment = default;
        ShadingRateAttachmentTexelSize = default;
        sType = VkStructureType.FragmentShadingRateAttachmentInfoKHR;
    }
}
