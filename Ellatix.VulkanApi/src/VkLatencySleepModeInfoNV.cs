/*
 * Native 32-byte layout holding two Bool32 switches and an integer interval. The constructor
 * leaves all three at zero and sets sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkLatencySleepModeInfoNV
{
    public unsafe VkLatencySleepModeInfoNV()
    {
        // Trivial fields.
        this.Next = default;
        this.LowLatencyMode = default;
        this.LowLatencyBoost = default;
        this.MinimumIntervalUs = default;

        this.sType = VkStructureType.LatencySleepModeInfoNV;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 LowLatencyMode;

    /// <summary>
    /// The two Bool32 values pack at 16 and 20. MinimumIntervalUs sits at 24, which leaves bytes 28
    /// to 31 as trailing padding.
    /// </summary>
    [FieldOffset(20)]
    public Bool32 LowLatencyBoost;

    [FieldOffset(24)]
    public int MinimumIntervalUs;
}
