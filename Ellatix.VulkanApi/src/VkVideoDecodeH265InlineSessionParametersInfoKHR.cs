using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying H.265 inline session parameters
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 5)]
public struct VkVideoDecodeH265InlineSessionParametersInfoKHR
{
    /// <summary>
    /// The VPS, SPS and PPS pointers fill slots 2 to 4, for 40 bytes in total.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// A pointer to a Vulkan video std H.265 video parameter set structure
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public unsafe StdVideoH265VideoParameterSet* StdVPS;

    /// <summary>
    /// A pointer to a Vulkan video std H.265 sequence parameter set structure
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public unsafe StdVideoH265SequenceParameterSet* StdSPS;

    /// <summary>
    /// A pointer to a Vulkan video std H.265 picture parameter set structure
    /// </summary>
    [FieldOffset(4 * sizeof(ulong))] public unsafe StdVideoH265PictureParameterSet* StdPPS;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeH265InlineSessionParametersInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeH265InlineSessionParametersInfoKHR()
    {
        // All three parameter set pointers start as null, and the tag is written last.
        Next = default;
        StdVPS = default;
        StdSPS = default;
        StdPPS = default;
        sType = VkStructureType.VideoDecodeH265InlineSessionParametersInfoKHR;
    }
}
