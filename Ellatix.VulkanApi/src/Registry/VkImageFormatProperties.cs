/*
 * Output limits for an image format; the 32-bit fields end exactly at 24, so the 8-byte
 * MaxResourceSize follows with no padding, for 32 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkImageFormatProperties
{
    [FieldOffset(0)] public VkExtent3D MaxExtent;
    [FieldOffset(12)] public int MaxMipLevels;
    [FieldOffset(16)] public int MaxArrayLayers;
    [FieldOffset(20)] public VkSampleCountFlags SampleCounts;
    [FieldOffset(24)] public ByteSize64 MaxResourceSize;
}
