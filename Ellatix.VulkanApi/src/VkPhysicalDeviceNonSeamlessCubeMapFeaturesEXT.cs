/*
 * Matches the native non-seamless cube map feature record: a structure type tag, a chain pointer
 * and one flag at offset 16, padded to 24 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDeviceNonSeamlessCubeMapFeaturesEXT.adoc">VkPhysicalDeviceNonSeamlessCubeMapFeaturesEXT.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDeviceNonSeamlessCubeMapFeaturesEXT.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceNonSeamlessCubeMapFeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 NonSeamlessCubeMap;

    /// <summary>
    /// Leaves the flag off and writes the tag last; create the struct with new rather than default
    /// so the tag is set.
    /// </summary>
    public VkPhysicalDeviceNonSeamlessCubeMapFeaturesEXT()
    {
        Next = null;
        NonSeamlessCubeMap = default;
        sType = VkStructureType.PhysicalDeviceNonSeamlessCubeMapFeaturesEXT;
    }
}
