/*
 * Maps each color attachment to a location through ColorAttachmentCount int entries at
 * ColorAttachmentLocations. The constructor sets the type tag.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkRenderingAttachmentLocationInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    /// <summary>
    /// Bytes 20 to 23 are padding before the 8-byte pointer.
    /// </summary>
    [FieldOffset(16)] public int ColorAttachmentCount;
    [FieldOffset(24)] public unsafe int* ColorAttachmentLocations;

    public VkRenderingAttachmentLocationInfo()
    {
        sType = VkStructureType.RenderingAttachmentLocationInfo;
    }
}
