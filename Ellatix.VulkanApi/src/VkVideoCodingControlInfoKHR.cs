using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure adding additional controls commands to a command buffer
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8 + 8 + 8)]
public struct VkVideoCodingControlInfoKHR
{
    /// <summary>
    /// The three 8-byte slots hold the tag, the Next pointer and Flags, for 24 bytes in total.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>
    /// A VkVideoCodingControlFlagsKHR bitfield describing what state the video session command processor
    /// should be configured to.
    /// </summary>
    [FieldOffset(16)] public VkVideoCodingControlFlagsKHR Flags;

    /// <summary>
    /// Creates a new instance of the VkVideoCodingControlInfoKHR struct.
    /// </summary>
    public unsafe VkVideoCodingControlInfoKHR()
    {
        // Flags starts as None, so no control operation is requested until the caller sets it.
        Next = default;
        Flags = VkVideoCodingControlFlagsKHR.None;
        sType = VkStructureType.VideoCodingControlInfoKHR;
    }
}
