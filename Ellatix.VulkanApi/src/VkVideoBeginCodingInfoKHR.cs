using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying parameters for vkCmdBeginVideoCodingKHR
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 7)]
public struct VkVideoBeginCodingInfoKHR
{
    /// <summary>
    /// The struct uses seven 8-byte slots, for 56 bytes. ReferenceSlotCount takes the low 4 bytes
    /// of slot 5, and the next 4 bytes are padding before the ReferenceSlots pointer.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// Flags takes a whole 8-byte slot, so whatever follows the size of VkFlags in that slot is
    /// padding.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public VkFlags Flags;

    /// <summary>
    /// The video session to bind for the duration of commands enclosed by the begin/end scope.
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public VkVideoSessionKHR VideoSession;

    /// <summary>
    /// The video session parameters to be bound for the duration of commands enclosed by the begin/end scope.
    /// videoSessionParameters may be VK_NULL_HANDLE.
    /// </summary>
    [FieldOffset(4 * sizeof(ulong))] public VkVideoSessionParametersKHR VideoSessionParameters;

    /// <summary>
    /// The number of slot structures in pReferenceSlots.
    /// </summary>
    [FieldOffset(5 * sizeof(ulong))] public int ReferenceSlotCount;

    /// <summary>
    /// A pointer to an array of VkVideoReferenceSlotInfoKHR structures,
    /// defining the DPB slot state for slots usable in this video coding scope, including the
    /// reconstructed picture resource bound for the duration of the begin/end video coding scope, if any.
    /// </summary>
    [FieldOffset(6 * sizeof(ulong))] public unsafe VkVideoReferenceSlotInfoKHR* ReferenceSlots;

    /// <summary>
    /// Creates a new instance of the VkVideoBeginCodingInfoKHR struct.
    /// </summary>
    public unsafe VkVideoBeginCodingInfoKHR()
    {
        // Both handles start out as default. ReferenceSlots starts as null and its count as zero,
        // which means no reference slots are described. The tag is written last.
        Next = default;
        Flags = default;
        VideoSession = default;
        VideoSessionParameters = default;
        ReferenceSlotCount = default;
        ReferenceSlots = default;
        sType = VkStructureType.VideoBeginCodingInfoKHR;
    }
}
