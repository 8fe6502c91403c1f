/*
 * Mirrors a native attachment-sample-locations record in a fixed 48-byte layout: a 4-byte
 * attachment index, 4 bytes of padding, then a nested sample-locations struct from offset 8.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkAttachmentSampleLocationsEXT
{
    /// <summary>UInt32.</summary>
    [FieldOffset(0)] public int AttachmentIndex;

    [FieldOffset(8)] public VkSampleLocationsInfoEXT SampleLocationsInfo;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public VkAttachmentSampleLocationsEXT()
    {
        AttachmentIndex = 0;
        SampleLocationsInfo = new VkSampleLocationsInfoEXT();
    }
}
