/*
 * Feature record with one flag that says whether pipeline executable information can be queried,
 * laid out in 24 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePipelineExecutablePropertiesFeaturesKHR.adoc">VkPhysicalDevicePipelineExecutablePropertiesFeaturesKHR.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePipelineExecutablePropertiesFeaturesKHR.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePipelineExecutablePropertiesFeaturesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 PipelineExecutableInfo;

    /// <summary>
    /// Sets every field explicitly; a zeroed struct from default would hold the same values except
    /// for the tag.
    /// </summary>
    public VkPhysicalDevicePipelineExecutablePropertiesFeaturesKHR()
    {
        Next = null;
        PipelineExecutableInfo = default;
        sType = VkStructureType.PhysicalDevicePipelineExecutablePropertiesFeaturesKHR;
    }
}
