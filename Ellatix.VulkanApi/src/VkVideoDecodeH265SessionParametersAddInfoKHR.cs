using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying H.265 VPS, SPS and PPS parameters to be added to the session parameters object
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 8)]
public struct VkVideoDecodeH265SessionParametersAddInfoKHR
{
    /// <summary>
    /// There are three pairs of a count and a pointer across slots 2 to 7, for 64 bytes in total.
    /// Each count is padded to a full slot so that its pointer stays 8-byte aligned.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// The number of VPS parameters to be added.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public int StdVPSCount;

    /// <summary>
    /// A pointer to an array of VPS parameter objects to be added to the video session parameters object.
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public unsafe StdVideoH265VideoParameterSet* StdVPSs;

    /// <summary>
    /// The number of SPS parameters to be added.
    /// </summary>
    [FieldOffset(4 * sizeof(ulong))] public int StdSPSCount;

    /// <summary>
    /// A pointer to an array of SPS parameter objects to be added to the video session parameters object.
    /// </summary>
    [FieldOffset(5 * sizeof(ulong))] public unsafe StdVideoH265SequenceParameterSet* StdSPSs;

    /// <summary>
    /// The number of PPS parameters to be added.
    /// </summary>
    [FieldOffset(6 * sizeof(ulong))] public int StdPPSCount;

    /// <summary>
    /// A pointer to an array of PPS parameter objects to be added to the video session parameters object.
    /// </summary>
    [FieldOffset(7 * sizeof(ulong))] public unsafe StdVideoH265PictureParameterSet* StdPPSs;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeH265SessionParametersAddInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeH265SessionParametersAddInfoKHR()
    {
        // All three counts start at zero and all three pointers start as null, so nothing is added
        // by default. Each count must match its array.
        Next = default;
        StdVPSCount = default;
        StdVPSs = default;
        StdSPSCount = default;
        StdSPSs = default;
        StdPPSCount = default;
        StdPPSs = default;
        sType = VkStructureType.VideoDecodeH265SessionParametersAddInfoKHR;
    }
}
