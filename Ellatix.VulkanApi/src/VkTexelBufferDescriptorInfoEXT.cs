/*
 * Mirrors the Vulkan structure that describes a texel buffer descriptor by element format and
 * device address range rather than by a buffer object.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTexelBufferDescriptorInfoEXT</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkTexelBufferDescriptorInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TexelBufferDescriptorInfoEXT;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// Format takes four bytes at 16; AddressRange starts at 24 after padding and fills the
    /// remaining 16 of the 40 bytes.
    /// </summary>
    [FieldOffset(16)] public VkFormat Format = VkFormat.Undefined;
    [FieldOffset(24)] public VkDeviceAddressRangeKHR AddressRange = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTexelBufferDescriptorInfoEXT" />. </summary>
    public unsafe VkTexelBufferDescriptorInfoEXT()
    {
    }
    #pragma warning restore CS8618
}
