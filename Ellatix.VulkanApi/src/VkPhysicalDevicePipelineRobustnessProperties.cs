/*
 * Receives the device's default robustness behavior for storage buffers, uniform buffers, vertex
 * inputs and images. These are four 4-byte enums that exactly fill bytes 16 to 31. The first three
 * share the buffer behavior type, and the last uses the image type.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePipelineRobustnessProperties.adoc">VkPhysicalDevicePipelineRobustnessProperties.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePipelineRobustnessProperties.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDevicePipelineRobustnessProperties
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkPipelineRobustnessBufferBehavior DefaultRobustnessStorageBuffers;
    [FieldOffset(20)] public VkPipelineRobustnessBufferBehavior DefaultRobustnessUniformBuffers;
    [FieldOffset(24)] public VkPipelineRobustnessBufferBehavior DefaultRobustnessVertexInputs;
    [FieldOffset(28)] public VkPipelineRobustnessImageBehavior DefaultRobustnessImages;

    /// <summary>
    /// Unlike the feature records, each field starts at its type's DeviceDefault member rather than
    /// at default, so the starting values come from those enum members, not from zero.
    /// </summary>
    public VkPhysicalDevicePipelineRobustnessProperties()
    {
        Next = null;
        DefaultRobustnessStorageBuffers = VkPipelineRobustnessBufferBehavior.DeviceDefault;
        DefaultRobustnessUniformBuffers = VkPipelineRobustnessBufferBehavior.DeviceDefault;
        DefaultRobustnessVertexInputs = VkPipelineRobustnessBufferBehavior.DeviceDefault;
        DefaultRobustnessImages = VkPipelineRobustnessImageBehavior.DeviceDefault;
        sType = VkStructureType.PhysicalDevicePipelineRobustnessProperties;
    }
}
