/*
 * Holds a single boolean after the tag and chain pointer. The constructor clears both and sets the
 * tag to this struct's own type.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)24)]
public struct VkPhysicalDeviceMaintenance5Features
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public unsafe void* Next;

    /// <summary>
    /// The flag ends at 20, and the declared 24-byte size adds 4 bytes of trailing padding.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public Bool32 Maintenance5;

    public unsafe VkPhysicalDeviceMaintenance5Features()
    {
        Next = null;
        Maintenance5 = default;
        sType = VkStructureType.PhysicalDeviceMaintenance5Features;
    }
}
