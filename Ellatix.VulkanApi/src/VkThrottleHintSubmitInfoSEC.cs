/*
 * Mirrors the Vulkan submit extension structure that attaches a throttle hint to a queue
 * submission through the Next chain.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkThrottleHintSubmitInfoSEC</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkThrottleHintSubmitInfoSEC
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.ThrottleHintSubmitInfoSEC;
    [FieldOffset(8)] public unsafe void* Next = default;
    /// <summary>
    /// Defaults to DefaultSEC, so a chained structure left untouched still carries a defined hint.
    /// </summary>
    [FieldOffset(16)] public VkThrottleHintTypeSEC ThrottleHint = VkThrottleHintTypeSEC.DefaultSEC;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkThrottleHintSubmitInfoSEC" />. </summary>
    public unsafe VkThrottleHintSubmitInfoSEC()
    {
    }
    #pragma warning restore CS8618
}
