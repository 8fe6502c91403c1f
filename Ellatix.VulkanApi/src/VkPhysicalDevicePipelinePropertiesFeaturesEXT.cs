/*
 * Feature record with one flag for pipeline property identifiers, 24 bytes in native layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePipelinePropertiesFeaturesEXT.adoc">VkPhysicalDevicePipelinePropertiesFeaturesEXT.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePipelinePropertiesFeaturesEXT.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePipelinePropertiesFeaturesEXT
{
    /// <summary>
    /// Internal and readonly, so callers outside the assembly can neither read nor set the tag. It
    /// holds the constructor's value, or zero if the struct was made with default.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 PipelinePropertiesIdentifier;

    public VkPhysicalDevicePipelinePropertiesFeaturesEXT()
    {
        Next = null;
        PipelinePropertiesIdentifier = default;
        sType = VkStructureType.PhysicalDevicePipelinePropertiesFeaturesEXT;
    }
}
