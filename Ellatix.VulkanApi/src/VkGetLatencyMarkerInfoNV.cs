using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing the timing infor to find out the latency status.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkGetLatencyMarkerInfoNV
{
    /// <summary>
    /// TimingCount at 16 is padded to 24 so Timings stays 8-byte aligned.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// Number of frame reports Timings points to.
    /// </summary>
    [FieldOffset(16)] public int TimingCount;
    [FieldOffset(24)] public VkLatencyTimingsFrameReportNV* Timings;

    public VkGetLatencyMarkerInfoNV()
    {
        sType = VkStructureType.GetLatencyMarkerInfoNV;
    }
}
