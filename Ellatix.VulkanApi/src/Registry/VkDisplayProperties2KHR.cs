/*
 * Tagged wrapper around display properties: 16 header bytes plus the 48-byte inner struct make 64.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public partial struct VkDisplayProperties2KHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDisplayPropertiesKHR DisplayProperties;

    public VkDisplayProperties2KHR()
    {
        sType = VkStructureType.DisplayProperties2KHR;
    }
}
