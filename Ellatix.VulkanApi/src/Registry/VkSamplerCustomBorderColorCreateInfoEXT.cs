/*
 * Supplies a custom border color and its format. The color spans bytes 16 to 31, the format sits
 * at 32, and bytes 36 to 39 are tail padding.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkSamplerCustomBorderColorCreateInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkClearColorValue CustomBorderColor;
    [FieldOffset(32)] public VkFormat Format;

    public VkSamplerCustomBorderColorCreateInfoEXT()
    {
        sType = VkStructureType.SamplerCustomBorderColorCreateInfoEXT;
    }
}
