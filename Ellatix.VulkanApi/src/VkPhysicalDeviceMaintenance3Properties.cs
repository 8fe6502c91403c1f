/*
 * Pairs a descriptor count with a 64-bit size behind the tag and chain pointer. The constructor
 * zeroes both, clears the chain and sets the tag.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)32)]
public struct VkPhysicalDeviceMaintenance3Properties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public unsafe void* Next;

    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public int MaxPerSetDescriptors;

    /// <summary>
    /// This field is placed at 24, not 20. The int at 16 ends at 20, and bytes 20 to 23 pad this
    /// 8-byte value to a multiple of 8, so 24 plus 8 gives the declared 32.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(24)]
    public ByteSize64 MaxMemoryAllocationSize;

    public unsafe VkPhysicalDeviceMaintenance3Properties()
    {
        Next = null;
        MaxPerSetDescriptors = 0;
        MaxMemoryAllocationSize = default;
        sType = VkStructureType.PhysicalDeviceMaintenance3Properties;
    }
}
