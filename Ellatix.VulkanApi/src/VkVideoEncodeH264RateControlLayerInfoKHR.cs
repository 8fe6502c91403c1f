using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.264 rate control layer info.</summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkVideoEncodeH264RateControlLayerInfoKHR
{
    /// <summary>
    /// Read-only structure tag; only the constructor sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to next structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;

    /// <summary>
    /// MinQp is ignored unless this is true.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 UseMinQp;


    /// <summary>
    /// Occupies offsets 20 to 31, so UseMaxQp sits at offset 32.
    /// </summary>
    [FieldOffset(20)]
    public VkVideoEncodeH264QpKHR MinQp;

    /// <summary>
    /// MaxQp is ignored unless this is true.
    /// </summary>
    [FieldOffset(32)]
    public Bool32 UseMaxQp;


    [FieldOffset(36)]
    public VkVideoEncodeH264QpKHR MaxQp;

    /// <summary>
    /// MaxFrameSize is ignored unless this is true.
    /// </summary>
    [FieldOffset(48)]
    public Bool32 UseMaxFrameSize;

    /// <summary>Maximum frame size for each frame type.</summary>
    [FieldOffset(52)]
    public VkVideoEncodeH264FrameSizeKHR MaxFrameSize;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264RateControlLayerInfoKHR"/> struct.</summary>
    public VkVideoEncodeH264RateControlLayerInfoKHR()
    {
        Next = null;
        UseMinQp = default;
        MinQp = default;
        UseMaxQp = default;
        MaxQp = default;
        UseMaxFrameSize = default;
        MaxFrameSize = default;
        sType = VkStructureType.VideoEncodeH264RateControlLayerInfoKHR;
    }
}
