namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceRayTracingMotionBlurFeaturesNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 RayTracingMotionBlur;

    [FieldOffset(20)]
    public Bool32 RayTracingMotionBlurPipelineTraceRaysIndirect;

    public unsafe VkPhysicalDeviceRayTracingMotionBlurFeaturesNV()
    {
        this.Next = default;
        this.RayTracingMotionBlur = default;
        this.RayTracingMotionBlurPipelineTraceRaysIndirect = default;
        this.sType = VkStructureType.PhysicalDeviceRayTracingMotionBlurFeaturesNV;
    }
}
