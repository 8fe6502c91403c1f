using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>Structure specifying H.264 rate control info.</summary>
[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkVideoEncodeH264RateControlInfoKHR
{
    /// <summary>
    /// Read-only structure tag; only the constructor sets it.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;

    /// <summary>Pointer to next structure.</summary>
    [NativeTypeName("void *")]
    [FieldOffset(8)]
    public void* Next;

    /// <summary>Rate control mode flags.</summary>
    [FieldOffset(16)]
    public VkVideoEncodeH264RateControlFlagsKHR Flags;
    /// <summary>Length between I frames.</summary>
    [FieldOffset(20)]
    public int GopFrameCount;
    /// <summary>Length between IDR frames.</summary>
    [FieldOffset(24)]
    public int IdrPeriod;
    /// <summary>Number of B frame(s) between two consecutive I or P frames.</summary>
    [FieldOffset(28)]
    public int ConsecutiveBFrameCount;
    /// <summary>Temporal layer count.</summary>
    [FieldOffset(32)]
    public int TemporalLayerCount;

    /// <summary>Initializes a new instance of the <see cref="VkVideoEncodeH264RateControlInfoKHR"/> struct.</summary>
    public VkVideoEncodeH264RateControlInfoKHR()
    {
        Next = null;
        Flags = VkVideoEncodeH264RateControlFlagsKHR.None;
        // Zero is left for the driver to interpret; this code itself applies no limit.
        GopFrameCount = 0;
        IdrPeriod = 0;
        // For example, a value of 2 gives a pattern such as I B B P B B P.
        ConsecutiveBFrameCount = 0;
        TemporalLayerCount = 0;
        sType = VkStructureType.VideoEncodeH264RateControlInfoKHR;
    }
}
