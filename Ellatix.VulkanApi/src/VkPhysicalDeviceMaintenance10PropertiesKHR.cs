/*
 * Holds three 4-byte booleans behind the tag and chain pointer, in a 32-byte block. The
 * constructor sets the booleans to their defaults, clears the chain and sets the tag.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)32)]
public struct VkPhysicalDeviceMaintenance10PropertiesKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public unsafe void* Next;

    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public Bool32 Rgba4OpaqueBlackSwizzled;

    [System.Runtime.InteropServices.FieldOffsetAttribute(20)]
    public Bool32 ResolveSrgbFormatAppliesTransferFunction;

    /// <summary>
    /// This field ends at 28. The declared size of 32 adds 4 bytes of trailing padding, so the
    /// struct size stays a multiple of 8, as the pointer at 8 needs.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(24)]
    public Bool32 ResolveSrgbFormatSupportsTransferFunctionControl;

    public unsafe VkPhysicalDeviceMaintenance10PropertiesKHR()
    {
        Next = null;
        Rgba4OpaqueBlackSwizzled = default;
        ResolveSrgbFormatAppliesTransferFunction = default;
        ResolveSrgbFormatSupportsTransferFunctionControl = default;
        sType = VkStructureType.PhysicalDeviceMaintenance10PropertiesKHR;
    }
}
