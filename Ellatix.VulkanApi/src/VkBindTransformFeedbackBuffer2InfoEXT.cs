/*
 * Binds a transform feedback buffer by device address range plus address flags; the range fills
 * bytes 16 to 32 and the flags follow at 32.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkBindTransformFeedbackBuffer2InfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkDeviceAddressRangeKHR AddressRange;

    /// <summary>
    /// Same range-and-flags layout as VkBindIndexBuffer3InfoKHR, minus the index type at 36.
    /// </summary>
    [FieldOffset(32)] public VkAddressCommandFlagsKHR AddressFlags;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindTransformFeedbackBuffer2InfoEXT()
    {
        Next = default(void*);
        AddressRange = default(VkDeviceAddressRangeKHR);
        AddressFlags = VkAddressCommandFlagsKHR.None;
        sType = VkStructureType.BindTransformFeedbackBuffer2InfoEXT;
    }
}
