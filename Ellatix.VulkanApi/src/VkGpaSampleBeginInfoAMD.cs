/*
 * Passes sample configuration to native code in an 88-byte block, with the counter list given as a
 * count plus a pointer and the two device-memory limits as 8-byte sizes at 56 and 72.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure providing sample configuration inputs.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 88)]
public unsafe struct VkGpaSampleBeginInfoAMD
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkGpaSampleTypeAMD SampleType;
    [FieldOffset(20)] public Bool32 SampleInternalOperations;
    [FieldOffset(24)] public Bool32 CacheFlushOnCounterCollection;
    [FieldOffset(28)] public Bool32 SqShaderMaskEnable;
    [FieldOffset(32)] public VkGpaSqShaderStageFlagsAMD SqShaderMask;
    /// <summary>
    /// PerfCounterCount gives the number of VkGpaPerfCounterAMD entries at PerfCounters, and it
    /// fills offsets 36 to 39 so that the pointer stays 8-byte aligned at 40.
    /// </summary>
    [FieldOffset(36)] public int PerfCounterCount;
    [FieldOffset(40)] public VkGpaPerfCounterAMD* PerfCounters;
    /// <summary>
    /// Offsets 52 to 55 are padding before the 8-byte limit at 56.
    /// </summary>
    [FieldOffset(48)] public int StreamingPerfTraceSampleInterval;
    [FieldOffset(56)] public ByteSize64 PerfCounterDeviceMemoryLimit;
    [FieldOffset(64)] public Bool32 SqThreadTraceEnable;
    [FieldOffset(68)] public Bool32 SqThreadTraceSuppressInstructionTokens;
    [FieldOffset(72)] public ByteSize64 SqThreadTraceDeviceMemoryLimit;
    [FieldOffset(80)] public VkPipelineStageFlags TimingPreSample;
    [FieldOffset(84)] public VkPipelineStageFlags TimingPostSample;

    public VkGpaSampleBeginInfoAMD()
    {
        sType = VkStructureType.GpaSampleBeginInfoAMD;
    }
}
