/*
 * Receives two subdivision-level limits for opacity micromaps, each a 32-bit int at 16 and 20,
 * which fill the 24-byte record with no padding. Both start at zero, so a zero read back can also
 * mean the struct was never filled.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDeviceOpacityMicromapPropertiesEXT.adoc">VkPhysicalDeviceOpacityMicromapPropertiesEXT.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDeviceOpacityMicromapPropertiesEXT.adoc[]
/// </para>
/// </remarks>
/// <seealso cref="VkPhysicalDeviceOpacityMicromapPropertiesKHR"/>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceOpacityMicromapPropertiesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int MaxOpacity2StateSubdivisionLevel;
    [FieldOffset(20)] public int MaxOpacity4StateSubdivisionLevel;

    public VkPhysicalDeviceOpacityMicromapPropertiesEXT()
    {
        Next = null;
        MaxOpacity2StateSubdivisionLevel = 0;
        MaxOpacity4StateSubdivisionLevel = 0;
        sType = VkStructureType.PhysicalDeviceOpacityMicromapPropertiesEXT;
    }
}
