/*
 * Fixed 32-byte chain struct pairing a descriptor type with the union that holds its data; Type
 * defaults to Sampler.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDescriptorGetInfoEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DescriptorGetInfoEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDescriptorType Type = VkDescriptorType.Sampler;
    /// <summary>
    /// Read according to Type; with the default, that means the Sampler pointer.
    /// </summary>
    [FieldOffset(24)] public VkDescriptorDataEXT Data;

    public VkDescriptorGetInfoEXT() { }
}
