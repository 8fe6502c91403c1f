namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceRayTracingMaintenance1FeaturesKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 RayTracingMaintenance1;

    [FieldOffset(20)]
    public Bool32 RayTracingPipelineTraceRaysIndirect2;

    public unsafe VkPhysicalDeviceRayTracingMaintenance1FeaturesKHR()
    {
        this.Next = default;
        this.RayTracingMaintenance1 = default;
        this.RayTracingPipelineTraceRaysIndirect2 = default;
        this.sType = VkStructureType.PhysicalDeviceRayTracingMaintenance1FeaturesKHR;
    }
}
