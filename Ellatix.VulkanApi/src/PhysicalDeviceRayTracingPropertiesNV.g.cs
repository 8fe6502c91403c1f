namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public struct VkPhysicalDeviceRayTracingPropertiesNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int ShaderGroupHandleSize;

    [FieldOffset(20)]
    public int MaxRecursionDepth;

    [FieldOffset(24)]
    public int MaxShaderGroupStride;

    [FieldOffset(28)]
    public int ShaderGroupBaseAlignment;

    [FieldOffset(32)]
    public nint MaxGeometryCount;

    [FieldOffset(40)]
    public nint MaxInstanceCount;

    [FieldOffset(48)]
    public nint MaxTriangleCount;

    [FieldOffset(56)]
    public int MaxDescriptorSetAccelerationStructures;

    public unsafe VkPhysicalDeviceRayTracingPropertiesNV()
    {
        this.Next = default;
        this.ShaderGroupHandleSize = default;
        this.MaxRecursionDepth = default;
        this.MaxShaderGroupStride = default;
        this.ShaderGroupBaseAlignment = default;
        this.MaxGeometryCount = default;
        this.MaxInstanceCount = default;
        this.MaxTriangleCount = default;
        this.MaxDescriptorSetAccelerationStructures = default;
        this.sType = VkStructureType.PhysicalDeviceRayTracingPropertiesNV;
    }
}
