/*
 * Two Bool32 values at offsets 16 and 20 fill the 24-byte record exactly, behind the tag and Next
 * pointer. The parameterless constructor clears both and Next and writes the
 * FilterCubicImageViewImageFormatPropertiesEXT tag; default leaves sType zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkFilterCubicImageViewImageFormatPropertiesEXT
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkFilterCubicImageViewImageFormatPropertiesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 FilterCubic = default;

    [FieldOffset(20)]
    public Bool32 FilterCubicMinmax = default;

    public unsafe VkFilterCubicImageViewImageFormatPropertiesEXT()
    {
        Next = default;
        FilterCubic = default;
        FilterCubicMinmax = default;
        sType = VkStructureType.FilterCubicImageViewImageFormatPropertiesEXT;
    }
}
