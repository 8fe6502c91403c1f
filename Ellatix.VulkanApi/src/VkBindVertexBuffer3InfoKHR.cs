/*
 * Binds a vertex buffer by strided device address range, with a Bool32 SetStride flag before the
 * range and address flags after it, in 56 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public struct VkBindVertexBuffer3InfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>VkBool32.</summary>
    [FieldOffset(16)] public Bool32 SetStride;

    /// <summary>
    /// The strided range fills bytes 24 to 48, leaving 4 padding bytes after the 4-byte SetStride
    /// at 16.
    /// </summary>
    [FieldOffset(24)] public VkStridedDeviceAddressRangeKHR AddressRange;

    [FieldOffset(48)] public VkAddressCommandFlagsKHR AddressFlags;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindVertexBuffer3InfoKHR()
    {
        Next = default(void*);
        SetStride = default(Bool32);
        AddressRange = default(VkStridedDeviceAddressRangeKHR);
        AddressFlags = VkAddressCommandFlagsKHR.None;
        sType = VkStructureType.BindVertexBuffer3InfoKHR;
    }
}
