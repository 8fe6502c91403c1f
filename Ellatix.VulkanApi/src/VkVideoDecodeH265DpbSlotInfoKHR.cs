using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying H.265 DPB slot info
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 3)]
public struct VkVideoDecodeH265DpbSlotInfoKHR
{
    /// <summary>
    /// This is 24 bytes, with the StdReferenceInfo pointer in slot 2.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or pointer to a structure extending this structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// A pointer to a Vulkan video std H.265 reference info structure.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public unsafe StdVideoDecodeH265ReferenceInfo* StdReferenceInfo;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeH265DpbSlotInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeH265DpbSlotInfoKHR()
    {
        // StdReferenceInfo starts as null, and it must be set before the slot info is used.
        Next = default;
        StdReferenceInfo = default;
        sType = VkStructureType.VideoDecodeH265DpbSlotInfoKHR;
    }
}
