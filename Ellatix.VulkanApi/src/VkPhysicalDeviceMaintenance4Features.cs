/*
 * Holds one boolean after the tag and chain pointer in 24 bytes. The constructor clears the flag
 * and the chain and sets its own structure type.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)24)]
public struct VkPhysicalDeviceMaintenance4Features
{
    /// <summary>
    /// The tag is internal and read-only, so no code can change it after the constructor has run.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public unsafe void* Next;

    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public Bool32 Maintenance4;

    public unsafe VkPhysicalDeviceMaintenance4Features()
    {
        Next = null;
        Maintenance4 = default;
        sType = VkStructureType.PhysicalDeviceMaintenance4Features;
    }
}
