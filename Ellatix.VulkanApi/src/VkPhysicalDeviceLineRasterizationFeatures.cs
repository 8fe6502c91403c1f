/*
 * Holds six 4-byte line-rasterization booleans behind a structure-type tag and a chain pointer, in
 * a 40-byte layout fixed by explicit offsets. The constructor sets the tag, so a newly built value
 * is ready to link into a chain and pass to native code.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)40)]
public struct VkPhysicalDeviceLineRasterizationFeatures
{
    /// <summary>
    /// The tag is internal and read-only, so only the constructor can set it. default(T) and array
    /// elements skip the constructor and leave the tag as zero.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public unsafe void* Next;

    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public Bool32 RectangularLines;

    [System.Runtime.InteropServices.FieldOffsetAttribute(20)]
    public Bool32 BresenhamLines;

    [System.Runtime.InteropServices.FieldOffsetAttribute(24)]
    public Bool32 SmoothLines;

    [System.Runtime.InteropServices.FieldOffsetAttribute(28)]
    public Bool32 StippledRectangularLines;

    [System.Runtime.InteropServices.FieldOffsetAttribute(32)]
    public Bool32 StippledBresenhamLines;

    [System.Runtime.InteropServices.FieldOffsetAttribute(36)]
    public Bool32 StippledSmoothLines;

    public unsafe VkPhysicalDeviceLineRasterizationFeatures()
    {
        Next = null;
        RectangularLines = default;
        BresenhamLines = default;
        SmoothLines = default;
        StippledRectangularLines = default;
        StippledBresenhamLines = default;
        StippledSmoothLines = default;
        sType = VkStructureType.PhysicalDeviceLineRasterizationFeatures;
    }
}
