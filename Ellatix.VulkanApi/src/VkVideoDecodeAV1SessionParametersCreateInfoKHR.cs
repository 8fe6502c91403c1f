using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying AV1 sequence header
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 3)]
public struct VkVideoDecodeAV1SessionParametersCreateInfoKHR
{
    /// <summary>
    /// This is 24 bytes, with a single pointer to the sequence header in slot 2.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// A pointer to a Vulkan video std AV1 sequence header structure.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public unsafe StdVideoAV1SequenceHeader* StdSequenceHeader;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeAV1SessionParametersCreateInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeAV1SessionParametersCreateInfoKHR()
    {
        // StdSequenceHeader starts as null, so a session created from this value has no header
        // until the caller supplies one.
        Next = default;
        StdSequenceHeader = default;
        sType = VkStructureType.VideoDecodeAV1SessionParametersCreateInfoKHR;
    }
}
