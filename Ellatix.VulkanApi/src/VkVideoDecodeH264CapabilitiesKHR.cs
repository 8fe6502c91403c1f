using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure containing H.264 decoding capabilities
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 3 + 8)]
public struct VkVideoDecodeH264CapabilitiesKHR
{
    /// <summary>
    /// MaxLevelIdc sits at 16. FieldOffsetGranularity starts at 20 and runs 8 bytes to 28. The
    /// declared size of 32 adds 4 bytes of tail padding.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or pointer to a structure extending this structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// The maximum supported H.264 level.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public StdVideoH264LevelIdc MaxLevelIdc;

    /// <summary>
    /// The derived decode H.264 picture layout granularity.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong) + 4)] public VkOffset2D FieldOffsetGranularity;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeH264CapabilitiesKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeH264CapabilitiesKHR()
    {
        // The granularity starts as a zero offset in both axes.
        Next = default;
        MaxLevelIdc = default;
        FieldOffsetGranularity = default;
        sType = VkStructureType.VideoDecodeH264CapabilitiesKHR;
    }
}
