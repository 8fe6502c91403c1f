namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceSchedulingControlsDispatchParametersPropertiesARM
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int SchedulingControlsMaxWarpsCount;

    [FieldOffset(20)]
    public int SchedulingControlsMaxQueuedBatchesCount;

    [FieldOffset(24)]
    public int SchedulingControlsMaxWorkGroupBatchSize;

    public unsafe VkPhysicalDeviceSchedulingControlsDispatchParametersPropertiesARM()
    {
        this.Next = default;
        this.SchedulingControlsMaxWarpsCount = default;
        this.SchedulingControlsMaxQueuedBatchesCount = default;
        this.SchedulingControlsMaxWorkGroupBatchSize = default;
        this.sType = VkStructureType.PhysicalDeviceSchedulingControlsDispatchParametersPropertiesARM;
    }
}
