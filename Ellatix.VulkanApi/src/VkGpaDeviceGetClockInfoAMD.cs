using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure used to get device clock ratios and frequencies.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkGpaDeviceGetClockInfoAMD
{
    /// <summary>
    /// Two float ratios and two integer frequencies fill 16 to 31 with no padding.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public float MemoryClockRatioToPeak;
    [FieldOffset(20)] public float EngineClockRatioToPeak;
    [FieldOffset(24)] public int MemoryClockFrequency;
    [FieldOffset(28)] public int EngineClockFrequency;

    public VkGpaDeviceGetClockInfoAMD()
    {
        sType = VkStructureType.GpaDeviceGetClockInfoAMD;
    }
}
