using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Same 24-byte single-flag layout; four bytes of trailing padding keep the size a multiple of the
/// pointer alignment.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceDynamicRenderingUnusedAttachmentsFeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next = default;
    [FieldOffset(16)] public Bool32 DynamicRenderingUnusedAttachments = default;

    /// <summary>
    /// Initializes a new instance of <see cref="VkPhysicalDeviceDynamicRenderingUnusedAttachmentsFeaturesEXT"/> <see langword="struct"/> with default values for all fields.
    /// </summary>
    public unsafe VkPhysicalDeviceDynamicRenderingUnusedAttachmentsFeaturesEXT()
    {
        // A default struct never gets this tag, so instances must come from this constructor
        // rather than default.
        sType = VkStructureType.PhysicalDeviceDynamicRenderingUnusedAttachmentsFeaturesEXT;
    }
}
