using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying AV1 decoding profile.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 3)]
public struct VkVideoDecodeAV1ProfileInfoKHR
{
    /// <summary>
    /// StdProfile sits at offset 16 and FilmGrainSupport at offset 20, so both share the third
    /// slot, for 24 bytes in total.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>
    /// The Std AV1 profile.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public StdVideoAV1Profile StdProfile;

    /// <summary>
    /// Indicates if grain synthesis and super resolution stage are supported.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong) + 4)] public Bool32 FilmGrainSupport;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeAV1ProfileInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeAV1ProfileInfoKHR()
    {
        // FilmGrainSupport starts as the default Bool32, and the tag is written last.
        Next = default;
        StdProfile = default;
        FilmGrainSupport = default;
        sType = VkStructureType.VideoDecodeAV1ProfileInfoKHR;
    }
}
