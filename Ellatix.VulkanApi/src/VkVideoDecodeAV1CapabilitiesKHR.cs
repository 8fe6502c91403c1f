using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure containing AV1 decoding capabilities
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 3)]
public struct VkVideoDecodeAV1CapabilitiesKHR
{
    /// <summary>
    /// This is a 24-byte struct: the tag, then Next, then MaxLevel in the third slot, with padding
    /// after MaxLevel.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or pointer to a structure extending this structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// The maximum supported AV1 level.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public StdVideoAV1Level MaxLevel;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeAV1CapabilitiesKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeAV1CapabilitiesKHR()
    {
        // MaxLevel starts at the enum's zero value.
        Next = default;
        MaxLevel = default;
        sType = VkStructureType.VideoDecodeAV1CapabilitiesKHR;
    }
}
