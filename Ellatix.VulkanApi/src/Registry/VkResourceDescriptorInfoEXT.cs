/*
 * Pairs a descriptor type with the pointer union at byte 24. Type decides which of Data's pointers
 * is meaningful, and the constructor sets the type tag.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkResourceDescriptorInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDescriptorType Type;
    [FieldOffset(24)] public VkResourceDescriptorDataEXT Data;

    public VkResourceDescriptorInfoEXT()
    {
        sType = VkStructureType.ResourceDescriptorInfoEXT;
    }
}
