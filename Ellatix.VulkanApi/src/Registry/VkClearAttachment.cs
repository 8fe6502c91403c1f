/*
 * Native-layout 24-byte clear request: an aspect mask, an attachment index, then a 16-byte clear
 * value union at 8.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkClearAttachment
{
    [FieldOffset(0)] public VkImageAspectFlags AspectMask;
    [FieldOffset(4)] public int ColorAttachment;
    [FieldOffset(8)] public VkClearValue ClearValue;
}
