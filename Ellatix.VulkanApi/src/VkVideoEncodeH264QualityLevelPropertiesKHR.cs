using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying an H.264 encode quality level properties.</summary>
[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkVideoEncodeH264QualityLevelPropertiesKHR
{
    /// <summary>
    /// Read-only structure tag; only the constructor sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to next structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;

    /// <summary>Preferred rate control mode flags.</summary>
    [FieldOffset(16)]
    public VkVideoEncodeH264RateControlFlagsKHR PreferredRateControlFlags;
    /// <summary>Preferred coded frame sequence.</summary>
    [FieldOffset(20)]
    public int PreferredGopFrameCount;
    /// <summary>Preferred IDR period.</summary>
    [FieldOffset(24)]
    public int PreferredIdrPeriod;
    /// <summary>Preferred consecutive B frames.</summary>
    [FieldOffset(28)]
    public int PreferredConsecutiveBFrameCount;
    /// <summary>Preferred temporal layer count.</summary>
    [FieldOffset(32)]
    public int PreferredTemporalLayerCount;


    /// <summary>
    /// Twelve bytes at offset 36, so the next field starts at offset 48, which is 36 plus 12.
    /// </summary>
    [FieldOffset(36)]
    public VkVideoEncodeH264QpKHR PreferredConstantQp;


    /// <summary>
    /// Preferred upper bound for the L0 reference list at this quality level.
    /// </summary>
    [FieldOffset(48)]
    public int PreferredMaxL0ReferenceCount;


    /// <summary>
    /// Preferred upper bound for the L1 reference list at this quality level.
    /// </summary>
    [FieldOffset(52)]
    public int PreferredMaxL1ReferenceCount;

    /// <summary>
    /// Preferred setting of the CABAC entropy coding, StdEntropyCodingModeFlag of each PPS should be set to this
    /// value.
    /// </summary>
    [FieldOffset(56)]
    public Bool32 PreferredStdEntropyCodingModeFlag;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264QualityLevelPropertiesKHR"/> struct.</summary>
    public VkVideoEncodeH264QualityLevelPropertiesKHR()
    {
        // The driver writes these values on query; the zeros here are placeholders.
        Next = null;
        PreferredRateControlFlags = VkVideoEncodeH264RateControlFlagsKHR.None;
        PreferredGopFrameCount = 0;
        PreferredIdrPeriod = 0;
        PreferredConsecutiveBFrameCount = 0;
        PreferredTemporalLayerCount = 0;
        PreferredConstantQp = default;
        PreferredMaxL0ReferenceCount = 0;
        PreferredMaxL1ReferenceCount = 0;
        PreferredStdEntropyCodingModeFlag = default;
        sType = VkStructureType.VideoEncodeH264QualityLevelPropertiesKHR;
    }
}
