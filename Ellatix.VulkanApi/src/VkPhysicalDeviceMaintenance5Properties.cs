/*
 * Holds six 4-byte booleans at offsets 16 to 36 after the tag and chain pointer. They fill exactly
 * 40 bytes with no trailing padding. The constructor sets all six to their defaults, clears the
 * chain and sets this struct's type.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)40)]
public struct VkPhysicalDeviceMaintenance5Properties
{
    /// <summary>
    /// The tag is internal and read-only, so only the constructor assigns it. Values made with
    /// default, or created as array elements, bypass that constructor and keep a zero tag.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// Offset 8 leaves bytes 4 to 7 as padding after the 4-byte tag.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public unsafe void* Next;

    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public Bool32 EarlyFragmentMultisampleCoverageAfterSampleCounting;

    [System.Runtime.InteropServices.FieldOffsetAttribute(20)]
    public Bool32 EarlyFragmentSampleMaskTestBeforeSampleCounting;

    [System.Runtime.InteropServices.FieldOffsetAttribute(24)]
    public Bool32 DepthStencilSwizzleOneSupport;

    [System.Runtime.InteropServices.FieldOffsetAttribute(28)]
    public Bool32 PolygonModePointSize;

    [System.Runtime.InteropServices.FieldOffsetAttribute(32)]
    public Bool32 NonStrictSinglePixelWideLinesUseParallelogram;

    [System.Runtime.InteropServices.FieldOffsetAttribute(36)]
    public Bool32 NonStrictWideLinesUseParallelogram;

    public unsafe VkPhysicalDeviceMaintenance5Properties()
    {
        Next = null;
        EarlyFragmentMultisampleCoverageAfterSampleCounting = default;
        EarlyFragmentSampleMaskTestBeforeSampleCounting = default;
        DepthStencilSwizzleOneSupport = default;
        PolygonModePointSize = default;
        NonStrictSinglePixelWideLinesUseParallelogram = default;
        NonStrictWideLinesUseParallelogram = default;
        sType = VkStructureType.PhysicalDeviceMaintenance5Properties;
    }
}
