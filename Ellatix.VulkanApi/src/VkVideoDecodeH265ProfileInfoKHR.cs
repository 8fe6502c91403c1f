using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying H.265 decoding profile.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 3)]
public struct VkVideoDecodeH265ProfileInfoKHR
{
    /// <summary>
    /// This is 24 bytes, with StdProfileIdc in slot 2 followed by padding.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// The Std H.265 profile.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public StdVideoH265ProfileIdc StdProfileIdc;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeH265ProfileInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeH265ProfileInfoKHR()
    {
        // StdProfileIdc starts at the enum's zero value, and the tag is written last.
        Next = default;
        StdProfileIdc = default;
        sType = VkStructureType.VideoDecodeH265ProfileInfoKHR;
    }
}
