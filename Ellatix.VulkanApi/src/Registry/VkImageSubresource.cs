/*
 * Selects a single aspect, mip level and array layer of an image, as three 4-byte fields packed
 * into 12 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public partial struct VkImageSubresource
{
    [FieldOffset(0)] public VkImageAspectFlags AspectMask;
    [FieldOffset(4)] public int MipLevel;
    [FieldOffset(8)] public int ArrayLayer;
}
