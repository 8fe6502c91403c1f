/*
 * Mirrors the Vulkan submit extension structure that gives the timeline values to wait for and to
 * signal, one array for each.
 */
using System.Runtime.InteropServices;
using Ellatix.VulkanApi.Abstractions;

namespace Ellatix.VulkanApi;

/// <unmanaged>VkTimelineSemaphoreSubmitInfo</unmanaged>
[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkTimelineSemaphoreSubmitInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType = VkStructureType.TimelineSemaphoreSubmitInfo;
    [FieldOffset(8)] public void* Next = default;
    /// <summary>
    /// Number of wait values, one for each wait semaphore of the submit and in the same order.
    /// </summary>
    [FieldOffset(16)] public int WaitSemaphoreValueCount = 0;
    [FieldOffset(24)] public nint* WaitSemaphoreValues = default;
    /// <summary>
    /// Number of signal values, one for each signal semaphore of the submit and in the same order;
    /// four padding bytes before 40 keep the pointer aligned.
    /// </summary>
    [FieldOffset(32)] public int SignalSemaphoreValueCount = 0;
    [FieldOffset(40)] public nint* SignalSemaphoreValues = default;

    #pragma warning disable CS8618
    /// <summary> Initializes a new instance of <see cref="VkTimelineSemaphoreSubmitInfo" />. </summary>
    public VkTimelineSemaphoreSubmitInfo()
    {
    }
    #pragma warning restore CS8618
}
