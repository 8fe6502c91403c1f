/*
 * Feature record for incremental pipeline cache mode, with one flag at 16 behind the tag and chain
 * pointer, 24 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePipelineCacheIncrementalModeFeaturesSEC.adoc">VkPhysicalDevicePipelineCacheIncrementalModeFeaturesSEC.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePipelineCacheIncrementalModeFeaturesSEC.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePipelineCacheIncrementalModeFeaturesSEC
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// Off by default; set it before passing the chain on, and only if the device reported it.
    /// </summary>
    [FieldOffset(16)] public Bool32 PipelineCacheIncrementalMode;

    public VkPhysicalDevicePipelineCacheIncrementalModeFeaturesSEC()
    {
        Next = null;
        PipelineCacheIncrementalMode = default;
        sType = VkStructureType.PhysicalDevicePipelineCacheIncrementalModeFeaturesSEC;
    }
}
