/*
 * Per-stage descriptor set feature record with two flags at 16 and 20 that exactly fill the
 * 24-byte layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePerStageDescriptorSetFeaturesNV.adoc">VkPhysicalDevicePerStageDescriptorSetFeaturesNV.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePerStageDescriptorSetFeaturesNV.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePerStageDescriptorSetFeaturesNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 PerStageDescriptorSet;
    [FieldOffset(20)] public Bool32 DynamicPipelineLayout;

    /// <summary>
    /// Both flags start off; turn on only those the device reported as supported.
    /// </summary>
    public VkPhysicalDevicePerStageDescriptorSetFeaturesNV()
    {
        Next = null;
        PerStageDescriptorSet = default;
        DynamicPipelineLayout = default;
        sType = VkStructureType.PhysicalDevicePerStageDescriptorSetFeaturesNV;
    }
}
