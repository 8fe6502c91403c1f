using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing decode capabilities
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8 + 8 + 8)]
public struct VkVideoDecodeCapabilitiesKHR
{
    /// <summary>
    /// This is 24 bytes: the tag, then Next, then Flags in slot 2.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>
    /// Flags occupies the third slot, and the bytes beyond its own size are padding.
    /// </summary>
    [FieldOffset(16)] public VkVideoDecodeCapabilityFlagsKHR Flags;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeCapabilitiesKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeCapabilitiesKHR()
    {
        // Flags starts as None, and the tag is set last.
        Next = default;
        Flags = VkVideoDecodeCapabilityFlagsKHR.None;
        sType = VkStructureType.VideoDecodeCapabilitiesKHR;
    }
}
