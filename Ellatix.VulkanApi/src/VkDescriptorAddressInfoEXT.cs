/*
 * Fixed 40-byte chain struct describing a buffer range by device address and byte length, plus a
 * format; the buffer members of VkDescriptorDataEXT point to it.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkDescriptorAddressInfoEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DescriptorAddressInfoEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDeviceAddress Address;
    [FieldOffset(24)] public ByteSize64 Range;
    /// <summary>
    /// Bytes 36–39 after the 4-byte format are trailing padding.
    /// </summary>
    [FieldOffset(32)] public VkFormat Format = VkFormat.Undefined;

    public VkDescriptorAddressInfoEXT() { }
}
