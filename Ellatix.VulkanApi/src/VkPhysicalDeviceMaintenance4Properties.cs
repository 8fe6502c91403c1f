/*
 * Carries one 64-bit size after the tag and chain pointer. The header ends at 16, a multiple of 8,
 * so no padding is needed and the size is exactly 24 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)24)]
public struct VkPhysicalDeviceMaintenance4Properties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public unsafe void* Next;

    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public ByteSize64 MaxBufferSize;

    /// <summary>
    /// Next starts null, so this struct ends any chain it is placed in until a caller links another
    /// struct through it.
    /// </summary>
    public unsafe VkPhysicalDeviceMaintenance4Properties()
    {
        Next = null;
        MaxBufferSize = default;
        sType = VkStructureType.PhysicalDeviceMaintenance4Properties;
    }
}
