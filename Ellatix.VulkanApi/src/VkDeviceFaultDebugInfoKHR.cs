/*
 * Pairs a vendor binary byte count with a pointer to its data, after the sType/Next header, and
 * both start at zero and null.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDeviceFaultDebugInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int VendorBinarySize;
    /// <summary>
    /// The pointer sits at 24, not 20, leaving 4 bytes of padding after the size.
    /// </summary>
    [FieldOffset(24)] public void* VendorBinaryData;

    public VkDeviceFaultDebugInfoKHR()
    {
        Next = null;
        VendorBinarySize = 0;
        VendorBinaryData = null;

        sType = VkStructureType.DeviceFaultDebugInfoKHR;
    }
}
