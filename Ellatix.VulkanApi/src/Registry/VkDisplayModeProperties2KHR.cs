/*
 * Tagged wrapper around the mode properties: 16 header bytes plus the 24-byte inner struct give
 * exactly 40. Create it with new() so the tag is set.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkDisplayModeProperties2KHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDisplayModePropertiesKHR DisplayModeProperties;

    public VkDisplayModeProperties2KHR()
    {
        sType = VkStructureType.DisplayModeProperties2KHR;
    }
}
