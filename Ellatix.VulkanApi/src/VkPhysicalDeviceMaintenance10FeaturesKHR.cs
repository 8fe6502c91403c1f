/*
 * Wraps a single boolean flag behind the tag and chain pointer. The constructor sets the chain to
 * null and sets the tag to this struct's own type.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)24)]
public struct VkPhysicalDeviceMaintenance10FeaturesKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public unsafe void* Next;

    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public Bool32 Maintenance10;

    /// <summary>
    /// Next always starts null. A caller that wants more structs in the chain must link them after
    /// construction.
    /// </summary>
    public unsafe VkPhysicalDeviceMaintenance10FeaturesKHR()
    {
        Next = null;
        Maintenance10 = default;
        sType = VkStructureType.PhysicalDeviceMaintenance10FeaturesKHR;
    }
}
