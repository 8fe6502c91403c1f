/*
 * An extension record naming which plane of a multi-planar image a memory bind targets, by one
 * aspect flag value at offset 16 in 24 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkBindImagePlaneMemoryInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkImageAspectFlags PlaneAspect;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindImagePlaneMemoryInfo()
    {
        Next = default(void*);
        PlaneAspect = VkImageAspectFlags.None;
        sType = VkStructureType.BindImagePlaneMemoryInfo;
    }
}
