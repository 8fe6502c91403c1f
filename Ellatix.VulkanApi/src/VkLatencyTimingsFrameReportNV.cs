/*
 * Native 128-byte record for one frame. After the 16-byte sType and Next header come fourteen
 * pointer-sized values: an identifier, one input sample value, then six start and end pairs. The
 * constructor zeroes every one and stamps sType, so any entry left unwritten reads as zero.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 128)]
public partial struct VkLatencyTimingsFrameReportNV
{
    public unsafe VkLatencyTimingsFrameReportNV()
    {
        // Trivial fields.
        this.Next = default;
        this.PresentID = default;
        this.InputSampleTimeUs = default;
        this.SimStartTimeUs = default;
        this.SimEndTimeUs = default;
        this.RenderSubmitStartTimeUs = default;
        this.RenderSubmitEndTimeUs = default;
        this.PresentStartTimeUs = default;
        this.PresentEndTimeUs = default;
        this.DriverStartTimeUs = default;
        this.DriverEndTimeUs = default;
        this.OsRenderQueueStartTimeUs = default;
        this.OsRenderQueueEndTimeUs = default;
        this.GpuRenderStartTimeUs = default;
        this.GpuRenderEndTimeUs = default;

        this.sType = VkStructureType.LatencyTimingsFrameReportNV;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public nint PresentID;

    /// <summary>
    /// Offsets step by 8 from 16 to 120, and 16 + 14 × 8 = 128 gives the declared Size. Each value
    /// fills its slot only while nint is 8 bytes, as in a 64-bit process.
    /// </summary>
    [FieldOffset(24)]
    public nint InputSampleTimeUs;

    [FieldOffset(32)]
    public nint SimStartTimeUs;

    [FieldOffset(40)]
    public nint SimEndTimeUs;

    [FieldOffset(48)]
    public nint RenderSubmitStartTimeUs;

    [FieldOffset(56)]
    public nint RenderSubmitEndTimeUs;

    [FieldOffset(64)]
    public nint PresentStartTimeUs;

    [FieldOffset(72)]
    public nint PresentEndTimeUs;

    [FieldOffset(80)]
    public nint DriverStartTimeUs;

    [FieldOffset(88)]
    public nint DriverEndTimeUs;

    [FieldOffset(96)]
    public nint OsRenderQueueStartTimeUs;

    [FieldOffset(104)]
    public nint OsRenderQueueEndTimeUs;

    [FieldOffset(112)]
    public nint GpuRenderStartTimeUs;

    [FieldOffset(120)]
    public nint GpuRenderEndTimeUs;
}
