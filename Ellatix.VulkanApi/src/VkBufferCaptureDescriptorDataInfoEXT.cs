/*
 * Names a single buffer handle at offset 16 after the type-and-next header; the constructor stamps
 * the capture-descriptor-data structure type.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkBufferCaptureDescriptorDataInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkBuffer Buffer;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBufferCaptureDescriptorDataInfoEXT()
    {
        Next = default(void*);
        Buffer = default(VkBuffer);
        sType = VkStructureType.BufferCaptureDescriptorDataInfoEXT;
    }
}
