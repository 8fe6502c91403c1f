using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying H.264 decoding profile.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 3)]
public struct VkVideoDecodeH264ProfileInfoKHR
{
    /// <summary>
    /// StdProfileIdc is at 16 and PictureLayout is at 20, both in the third slot, for 24 bytes in
    /// total.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// The Std H.264 profile
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public StdVideoH264ProfileIdc StdProfileIdc;

    /// <summary>
    /// A bitmask of VkVideoDecodeH264PictureLayoutFlagBitsKHR specifying the picture layout modes
    /// supported by the implementation. At least one mode <b>must</b> be supported.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong) + 4)] public VkVideoDecodeH264PictureLayoutFlagsKHR PictureLayout;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeH264ProfileInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeH264ProfileInfoKHR()
    {
        // PictureLayout starts as None. Its own documentation says at least one mode must be
        // supported, so None is only a starting value.
        Next = default;
        StdProfileIdc = default;
        PictureLayout = VkVideoDecodeH264PictureLayoutFlagsKHR.None;
        sType = VkStructureType.VideoDecodeH264ProfileInfoKHR;
    }
}
