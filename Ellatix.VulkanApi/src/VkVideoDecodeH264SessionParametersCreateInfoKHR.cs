using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying H.264 SPS and PPS parameters and dependencies
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 4)]
public struct VkVideoDecodeH264SessionParametersCreateInfoKHR
{
    /// <summary>
    /// MaxStdSPSCount is at 16 and MaxStdPPSCount is at 20, which packs both into slot 2.
    /// ParametersAddInfo sits in slot 3, for 32 bytes in total.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or pointer to a structure extending this structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// The maximum number of SPS parameter set IDs for which parameters can be stored in the video session parameters object.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public int MaxStdSPSCount;

    /// <summary>
    /// The maximum number of PPS parameter set IDs for which parameters can be stored in the video session parameters object.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong) + 4)] public int MaxStdPPSCount;

    /// <summary>
    /// NULL or a pointer to a list of SPS and PPS parameter objects that are to be added to the video session parameters object
    /// upon its creation and in addition to the optionally specified parent object.
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public unsafe VkVideoDecodeH264SessionParametersAddInfoKHR* ParametersAddInfo;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeH264SessionParametersCreateInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeH264SessionParametersCreateInfoKHR()
    {
        // ParametersAddInfo starts as null, which means no initial parameter sets are added. Both
        // maximum counts start at zero.
        Next = default;
        MaxStdSPSCount = default;
        MaxStdPPSCount = default;
        ParametersAddInfo = default;
        sType = VkStructureType.VideoDecodeH264SessionParametersCreateInfoKHR;
    }
}
