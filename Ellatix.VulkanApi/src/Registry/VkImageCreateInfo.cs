/*
 * Describes an image to create, with sType fixed by the constructor; the fields pack from offset
 * 16 to 68, then 4 padding bytes put QueueFamilyIndices at 72.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 88)]
public partial struct VkImageCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkImageCreateFlags Flags;
    [FieldOffset(20)] public VkImageType ImageType;
    [FieldOffset(24)] public VkFormat Format;
    [FieldOffset(28)] public VkExtent3D Extent;
    [FieldOffset(40)] public int MipLevels;
    [FieldOffset(44)] public int ArrayLayers;
    [FieldOffset(48)] public VkSampleCountFlags Samples;
    [FieldOffset(52)] public VkImageTiling Tiling;
    [FieldOffset(56)] public VkImageUsageFlags Usage;
    [FieldOffset(60)] public VkSharingMode SharingMode;
    /// <summary>
    /// Must equal the number of ints QueueFamilyIndices points to; Vulkan reads both only when
    /// SharingMode is concurrent.
    /// </summary>
    [FieldOffset(64)] public int QueueFamilyIndexCount;
    [FieldOffset(72)] public unsafe int* QueueFamilyIndices;
    [FieldOffset(80)] public VkImageLayout InitialLayout;

    public VkImageCreateInfo()
    {
        sType = VkStructureType.ImageCreateInfo;
    }
}
