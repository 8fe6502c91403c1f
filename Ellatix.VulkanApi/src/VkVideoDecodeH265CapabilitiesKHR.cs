using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing H.265 decode capabilities
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 3)]
public struct VkVideoDecodeH265CapabilitiesKHR
{
    /// <summary>
    /// This is 24 bytes: the tag, then Next, then MaxLevelIdc in slot 2 followed by padding.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or pointer to a structure extending this structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// The maximum supported H.265 level.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public StdVideoH265LevelIdc MaxLevelIdc;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeH265CapabilitiesKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeH265CapabilitiesKHR()
    {
        // MaxLevelIdc starts at the enum's zero value, and the tag is written last.
        Next = default;
        MaxLevelIdc = default;
        sType = VkStructureType.VideoDecodeH265CapabilitiesKHR;
    }
}
