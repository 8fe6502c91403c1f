using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.264 DPB slot information.</summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkVideoEncodeH264DpbSlotInfoKHR
{
    /// <summary>
    /// Read-only tag for the driver; default(...) leaves it zero, so construct with new().
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to next structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;
    /// <summary>Pointer to a structure containing H.264 reference picture information.</summary>
    [NativeTypeName("const StdVideoEncodeH264ReferenceInfo *")]
    [FieldOffset(16)]
    public StdVideoEncodeH264ReferenceInfo* StdReferenceInfo;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264DpbSlotInfoKHR"/> struct.</summary>
    public VkVideoEncodeH264DpbSlotInfoKHR()
    {
        Next = null;
        // Must point to valid reference info before use; the pointed-to data must stay alive until
        // the driver has read it.
        StdReferenceInfo = null;
        sType = VkStructureType.VideoEncodeH264DpbSlotInfoKHR;
    }
}
