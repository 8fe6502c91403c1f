/*
 * Holds a single boolean after the tag and chain pointer in 24 bytes. The constructor clears the
 * flag and the chain and sets the tag to this struct's own type.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)24)]
public struct VkPhysicalDeviceMaintenance7FeaturesKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public unsafe void* Next;

    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public Bool32 Maintenance7;

    /// <summary>
    /// Only this constructor sets the tag. default(T) and array elements skip it and leave the tag
    /// zero.
    /// </summary>
    public unsafe VkPhysicalDeviceMaintenance7FeaturesKHR()
    {
        Next = null;
        Maintenance7 = default;
        sType = VkStructureType.PhysicalDeviceMaintenance7FeaturesKHR;
    }
}
