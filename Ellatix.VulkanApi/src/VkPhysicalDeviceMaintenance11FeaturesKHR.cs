/*
 * Holds a single flag in a 24-byte struct: the tag at 0, the chain pointer at 8 and the boolean at
 * 16, followed by 4 padding bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)24)]
public struct VkPhysicalDeviceMaintenance11FeaturesKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public unsafe void* Next;

    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public Bool32 Maintenance11;

    /// <summary>
    /// Every field is assigned, then the tag, so the value is ready to link. default(T) skips this
    /// constructor and leaves the tag zero.
    /// </summary>
    public unsafe VkPhysicalDeviceMaintenance11FeaturesKHR()
    {
        Next = null;
        Maintenance11 = default;
        sType = VkStructureType.PhysicalDeviceMaintenance11FeaturesKHR;
    }
}
