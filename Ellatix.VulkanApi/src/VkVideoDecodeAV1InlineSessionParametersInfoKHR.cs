using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying AV1 inline session parameters
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 3)]
public struct VkVideoDecodeAV1InlineSessionParametersInfoKHR
{
    /// <summary>
    /// This is 24 bytes, with StdSequenceHeader as the only payload, placed in slot 2.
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
    /// Creates a new instance of the VkVideoDecodeAV1InlineSessionParametersInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeAV1InlineSessionParametersInfoKHR()
    {
        // The sequence header pointer starts as null, and the tag is written last.
        Next = default;
        StdSequenceHeader = default;
        sType = VkStructureType.VideoDecodeAV1InlineSessionParametersInfoKHR;
    }
}
