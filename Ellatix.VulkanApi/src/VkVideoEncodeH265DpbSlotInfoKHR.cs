using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.265 DPB slot information.</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeH265DpbSlotInfoKHR
{
    /// <summary>
    /// Read-only structure tag; only the constructor sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>
    /// Pointer to a structure that extends this structure or <see langword="null"/> if no extensions are being used.
    /// </summary>
    [FieldOffset(8)]
    public void* Next;
    /// <summary>Pointer to a structure containing H.265 reference picture information.</summary>
    [NativeTypeName("const StdVideoEncodeH265ReferenceInfo *")]
    [FieldOffset(16)]
    public StdVideoEncodeH265ReferenceInfo* StdReferenceInfo;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH265DpbSlotInfoKHR"/> struct.</summary>
    public VkVideoEncodeH265DpbSlotInfoKHR()
    {
        Next = null;
        // Must point to valid reference info before use, and that data must stay alive until the
        // driver reads it.
        StdReferenceInfo = null;
        sType = VkStructureType.VideoEncodeH265DpbSlotInfoKHR;
    }
}
