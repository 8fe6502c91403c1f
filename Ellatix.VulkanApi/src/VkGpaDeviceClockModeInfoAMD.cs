using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure containing the device clock speed when profiling.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkGpaDeviceClockModeInfoAMD
{
    /// <summary>
    /// Three 4-byte fields fill 16 to 27; the size of 32 adds 4 bytes of trailing padding.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkGpaDeviceClockModeAMD ClockMode;
    /// <summary>
    /// Ratios relative to peak clock, stored as 4-byte floats.
    /// </summary>
    [FieldOffset(20)] public float MemoryClockRatioToPeak;
    [FieldOffset(24)] public float EngineClockRatioToPeak;

    public VkGpaDeviceClockModeInfoAMD()
    {
        sType = VkStructureType.GpaDeviceClockModeInfoAMD;
    }
}
