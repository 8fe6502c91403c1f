namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceRayTracingValidationFeaturesNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 RayTracingValidation;

    public unsafe VkPhysicalDeviceRayTracingValidationFeaturesNV()
    {
        this.Next = default;
        this.RayTracingValidation = default;
        this.sType = VkStructureType.PhysicalDeviceRayTracingValidationFeaturesNV;
    }
}
