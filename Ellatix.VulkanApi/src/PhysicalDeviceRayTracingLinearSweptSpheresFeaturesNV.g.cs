namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceRayTracingLinearSweptSpheresFeaturesNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 Spheres;

    [FieldOffset(20)]
    public Bool32 LinearSweptSpheres;

    public unsafe VkPhysicalDeviceRayTracingLinearSweptSpheresFeaturesNV()
    {
        this.Next = default;
        this.Spheres = default;
        this.LinearSweptSpheres = default;
        this.sType = VkStructureType.PhysicalDeviceRayTracingLinearSweptSpheresFeaturesNV;
    }
}
