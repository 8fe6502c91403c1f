namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public struct VkPhysicalDeviceRayTracingPipelineFeaturesKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 RayTracingPipeline;

    [FieldOffset(20)]
    public Bool32 RayTracingPipelineShaderGroupHandleCaptureReplay;

    [FieldOffset(24)]
    public Bool32 RayTracingPipelineShaderGroupHandleCaptureReplayMixed;

    [FieldOffset(28)]
    public Bool32 RayTracingPipelineTraceRaysIndirect;

    [FieldOffset(32)]
    public Bool32 RayTraversalPrimitiveCulling;

    public unsafe VkPhysicalDeviceRayTracingPipelineFeaturesKHR()
    {
        this.Next = default;
        this.RayTracingPipeline = default;
        this.RayTracingPipelineShaderGroupHandleCaptureReplay = default;
        this.RayTracingPipelineShaderGroupHandleCaptureReplayMixed = default;
        this.RayTracingPipelineTraceRaysIndirect = default;
        this.RayTraversalPrimitiveCulling = default;
        this.sType = VkStructureType.PhysicalDeviceRayTracingPipelineFeaturesKHR;
    }
}
