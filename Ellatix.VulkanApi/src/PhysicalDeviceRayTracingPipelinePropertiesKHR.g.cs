namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkPhysicalDeviceRayTracingPipelinePropertiesKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public ByteSize32 ShaderGroupHandleSize;

    [FieldOffset(20)]
    public int MaxRayRecursionDepth;

    [FieldOffset(24)]
    public ByteSize32 MaxShaderGroupStride;

    [FieldOffset(28)]
    public ByteSize32 ShaderGroupBaseAlignment;

    [FieldOffset(32)]
    public ByteSize32 ShaderGroupHandleCaptureReplaySize;

    [FieldOffset(36)]
    public int MaxRayDispatchInvocationCount;

    [FieldOffset(40)]
    public ByteSize32 ShaderGroupHandleAlignment;

    [FieldOffset(44)]
    public ByteSize32 MaxRayHitAttributeSize;

    public unsafe VkPhysicalDeviceRayTracingPipelinePropertiesKHR()
    {
        this.Next = default;
        this.ShaderGroupHandleSize = default;
        this.MaxRayRecursionDepth = default;
        this.MaxShaderGroupStride = default;
        this.ShaderGroupBaseAlignment = default;
        this.ShaderGroupHandleCaptureReplaySize = default;
        this.MaxRayDispatchInvocationCount = default;
        this.ShaderGroupHandleAlignment = default;
        this.MaxRayHitAttributeSize = default;
        this.sType = VkStructureType.PhysicalDeviceRayTracingPipelinePropertiesKHR;
    }
}
