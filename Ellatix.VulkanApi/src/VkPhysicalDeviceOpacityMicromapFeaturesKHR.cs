/*
 * Shorter counterpart of the EXT micromap features record, holding only the Micromap flag in 24
 * bytes. Its tag value differs, so the two cannot stand in for each other in a chain even though
 * their first fields line up.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDeviceOpacityMicromapFeaturesKHR.adoc">VkPhysicalDeviceOpacityMicromapFeaturesKHR.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDeviceOpacityMicromapFeaturesKHR.adoc[]
/// </para>
/// </remarks>
/// <seealso cref="VkPhysicalDeviceOpacityMicromapFeaturesEXT"/>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceOpacityMicromapFeaturesKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 Micromap;

    public VkPhysicalDeviceOpacityMicromapFeaturesKHR()
    {
        Next = null;
        Micromap = default;
        sType = VkStructureType.PhysicalDeviceOpacityMicromapFeaturesKHR;
    }
}
