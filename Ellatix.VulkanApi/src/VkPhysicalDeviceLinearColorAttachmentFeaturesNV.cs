/*
 * Holds one 4-byte boolean after the tag and chain pointer. The struct is 24 bytes: a 16-byte
 * header, 4 bytes for the flag and 4 bytes of padding to reach a multiple of 8.
 */
using System.Runtime.InteropServices;
using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

////////////////////////////////////////////////////////////
// Structs, enums and bitmasks

[StructLayout(LayoutKind.Explicit, Size = (int)24)]
public struct VkPhysicalDeviceLinearColorAttachmentFeaturesNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>
    /// The pointer starts at offset 8, not 4, because bytes 4 to 7 pad it to an 8-byte boundary.
    /// </summary>
    [System.Runtime.InteropServices.FieldOffsetAttribute(8)]
    public unsafe void* Next;

    [System.Runtime.InteropServices.FieldOffsetAttribute(16)]
    public Bool32 LinearColorAttachment;

    public unsafe VkPhysicalDeviceLinearColorAttachmentFeaturesNV()
    {
        Next = null;
        LinearColorAttachment = default;
        sType = VkStructureType.PhysicalDeviceLinearColorAttachmentFeaturesNV;
    }
}
