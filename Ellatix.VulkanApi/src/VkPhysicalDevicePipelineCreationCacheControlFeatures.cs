/*
 * Pipeline creation cache control feature record with one flag at offset 16, padded to 24 bytes to
 * match the native struct size.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePipelineCreationCacheControlFeatures.adoc">VkPhysicalDevicePipelineCreationCacheControlFeatures.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePipelineCreationCacheControlFeatures.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePipelineCreationCacheControlFeatures
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    /// <summary>
    /// Null leaves this as the last link; point it at another tagged struct to chain more feature
    /// records.
    /// </summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 PipelineCreationCacheControl;

    public VkPhysicalDevicePipelineCreationCacheControlFeatures()
    {
        Next = null;
        PipelineCreationCacheControl = default;
        sType = VkStructureType.PhysicalDevicePipelineCreationCacheControlFeatures;
    }
}
