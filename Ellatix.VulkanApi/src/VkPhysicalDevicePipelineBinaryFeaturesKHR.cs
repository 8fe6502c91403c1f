/*
 * Pipeline binary feature record in native layout, with a single flag after the header, 24 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePipelineBinaryFeaturesKHR.adoc">VkPhysicalDevicePipelineBinaryFeaturesKHR.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePipelineBinaryFeaturesKHR.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePipelineBinaryFeaturesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 PipelineBinaries;

    /// <summary>
    /// Creating the struct with new sets the tag; default leaves the tag at zero, and readonly
    /// blocks setting it afterwards.
    /// </summary>
    public VkPhysicalDevicePipelineBinaryFeaturesKHR()
    {
        Next = null;
        PipelineBinaries = default;
        sType = VkStructureType.PhysicalDevicePipelineBinaryFeaturesKHR;
    }
}
