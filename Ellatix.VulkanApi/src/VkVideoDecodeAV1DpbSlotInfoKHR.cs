using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying AV1 DPB slot info
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 3)]
public struct VkVideoDecodeAV1DpbSlotInfoKHR
{
    /// <summary>
    /// This is 24 bytes: the tag, then Next, then the StdReferenceInfo pointer in slot 2.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or pointer to a structure extending this structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// A pointer to a Vulkan video std AV1 reference info structure.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public unsafe StdVideoDecodeAV1ReferenceInfo* StdReferenceInfo;

    /// <summary>
    /// Creates a new instance of the VkVideoDecodeAV1DpbSlotInfoKHR struct.
    /// </summary>
    public unsafe VkVideoDecodeAV1DpbSlotInfoKHR()
    {
        // StdReferenceInfo starts as null, so the caller has to point it at a reference info
        // structure before use.
        Next = default;
        StdReferenceInfo = default;
        sType = VkStructureType.VideoDecodeAV1DpbSlotInfoKHR;
    }
}
