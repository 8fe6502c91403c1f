/*
 * Independent device diagnostics bits 1, 2, 4 and 8, combined with bitwise OR.
 */
namespace Ellatix.VulkanApi;

[System.Flags]
public enum VkDeviceDiagnosticsConfigFlagsNV : int
{
    None = 0,
    EnableShaderDebugInfoBitNV = 1,
    EnableResourceTrackingBitNV = 2,
    EnableAutomaticCheckpointsBitNV = 4,
    EnableShaderErrorReportingBitNV = 8,
    /// <summary>
    /// Equals int.MaxValue, so all 31 low bits are set and it is not a single flag.
    /// </summary>
    FlagBitsMaxEnumNV = 2147483647,
}
