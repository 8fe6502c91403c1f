using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying H.264 SPS and PPS parameters to be added to the session parameters object
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 5 + 4 + 4)]
public struct VkVideoDecodeH264SessionParametersAddInfoKHR
{
    /// <summary>
    /// The size is five slots plus 4 + 4 bytes, which is 48 bytes. Each count takes the low half of
    /// its slot, and each array pointer follows in the next slot.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// The number of SPS parameters to be added.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public int StdSPSCount;

    /// <summary>
    /// A pointer to an array of SPS parameter objects to be added to the video session parameters object.
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public unsafe StdVideoH264SequenceParameterSet* StdSPSs;

    /// <summary>
    /// The number of PPS parameters to be added.
    /// </summary>
    [FieldOffset(4 * sizeof(ulong))] public int StdPPSCount;

    /// <summary>
    /// A pointer to an array of PPS parameter objects to be added to the video session parameters object.
    /// </summary>
    [FieldOffset(5 * sizeof(ulong))] public unsafe StdVideoH264PictureParameterSet* StdPPSs;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeH264SessionParametersAddInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeH264SessionParametersAddInfoKHR()
    {
        // Both counts start at zero and both pointers start as null, so nothing is added until the
        // caller sets them. Each count must match the array its pointer refers to.
        Next = default;
        StdSPSCount = default;
        StdSPSs = default;
        StdPPSCount = default;
        StdPPSs = default;
        sType = VkStructureType.VideoDecodeH264SessionParametersAddInfoKHR;
    }
}
