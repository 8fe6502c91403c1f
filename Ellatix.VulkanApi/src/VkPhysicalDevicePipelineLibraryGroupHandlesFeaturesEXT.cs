/*
 * Feature record with a single flag for pipeline library group handles after the 16-byte header,
 * 24 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePipelineLibraryGroupHandlesFeaturesEXT.adoc">VkPhysicalDevicePipelineLibraryGroupHandlesFeaturesEXT.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePipelineLibraryGroupHandlesFeaturesEXT.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePipelineLibraryGroupHandlesFeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// The offsets step by 4 bytes, so this Bool32 takes the 4-byte slot the native layout expects.
    /// </summary>
    [FieldOffset(16)] public Bool32 PipelineLibraryGroupHandles;

    public VkPhysicalDevicePipelineLibraryGroupHandlesFeaturesEXT()
    {
        Next = null;
        PipelineLibraryGroupHandles = default;
        sType = VkStructureType.PhysicalDevicePipelineLibraryGroupHandlesFeaturesEXT;
    }
}
