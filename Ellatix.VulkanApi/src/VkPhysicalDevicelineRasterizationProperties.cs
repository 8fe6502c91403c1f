/*
 * Holds one signed precision count after the tag and chain pointer, in a 24-byte block with 4
 * bytes of trailing padding. The constructor zeroes the count, clears the chain and sets the tag.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)24)]
public struct VkPhysicalDeviceLineRasterizationProperties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// The pointer sits at 8 so that it is 8-byte aligned after the 4-byte tag.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public unsafe void* Next;

    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public int LineSubPixelPrecisionBits;

    public unsafe VkPhysicalDeviceLineRasterizationProperties()
    {
        Next = null;
        LineSubPixelPrecisionBits = 0;
        sType = VkStructureType.PhysicalDeviceLineRasterizationProperties;
    }
}
