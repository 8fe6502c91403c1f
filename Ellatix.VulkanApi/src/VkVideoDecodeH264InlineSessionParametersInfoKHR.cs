using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying H.264 inline session parameters
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 4)]
public struct VkVideoDecodeH264InlineSessionParametersInfoKHR
{
    /// <summary>
    /// The SPS and PPS pointers fill slots 2 and 3, for 32 bytes in total.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// A pointer to a Vulkan video std H.264 sequence parameter set structure.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public unsafe StdVideoH264SequenceParameterSet* StdSPS;

    /// <summary>
    /// A pointer to a Vulkan video std H.264 picture parameter set structure
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public unsafe StdVideoH264PictureParameterSet* StdPPS;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeH264InlineSessionParametersInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeH264InlineSessionParametersInfoKHR()
    {
        // Both parameter set pointers start as null, so nothing is supplied inline until the
        // caller sets them.
        Next = default;
        StdSPS = default;
        StdPPS = default;
        sType = VkStructureType.VideoDecodeH264InlineSessionParametersInfoKHR;
    }
}
