using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying an H.265 encode quality level properties.</summary>
[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe struct VkVideoEncodeH265QualityLevelPropertiesKHR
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
    public VkVideoEncodeH265RateControlFlagsKHR PreferredRateControlFlags;
    /// <summary>Preferred coded frame sequence.</summary>
    [FieldOffset(20)]
    public int PreferredGopFrameCount;
    /// <summary>Preferred IDR period.</summary>
    [FieldOffset(24)]
    public int PreferredIdrPeriod;
    /// <summary>Preferred consecutive B frames.</summary>
    [FieldOffset(28)]
    public int PreferredConsecutiveBFrameCount;
    /// <summary>Preferred temporal sub-layer count.</summary>
    [FieldOffset(32)]
    public int PreferredSubLayerCount;


    /// <summary>
    /// Twelve bytes at offset 36, so the L0 count follows at offset 48, which is 36 plus 12.
    /// </summary>
    [FieldOffset(36)]
    public VkVideoEncodeH265QpKHR PreferredConstantQp;

    /// <summary>Preferred maximum number of L0 reference pictures.</summary>
    [FieldOffset(48)]
    public int PreferredMaxL0ReferenceCount;

    /// <summary>Preferred maximum number of L1 reference pictures.</summary>
    [FieldOffset(52)]
    public int PreferredMaxL1ReferenceCount;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH265QualityLevelPropertiesKHR"/> struct.</summary>
    public VkVideoEncodeH265QualityLevelPropertiesKHR()
    {
        // The driver writes these values on query; the zeros here are placeholders.
        Next = null;
        PreferredRateControlFlags = VkVideoEncodeH265RateControlFlagsKHR.None;
        PreferredGopFrameCount = 0;
        PreferredIdrPeriod = 0;
        PreferredConsecutiveBFrameCount = 0;
        PreferredSubLayerCount = 0;
        PreferredConstantQp = default;
        PreferredMaxL0ReferenceCount = 0;
        PreferredMaxL1ReferenceCount = 0;
        sType = VkStructureType.VideoEncodeH265QualityLevelPropertiesKHR;
    }
}
