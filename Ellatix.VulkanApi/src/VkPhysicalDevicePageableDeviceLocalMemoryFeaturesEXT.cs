/*
 * Pageable device-local memory feature record in native layout: a tag, a chain pointer and one
 * flag, 24 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePageableDeviceLocalMemoryFeaturesEXT.adoc">VkPhysicalDevicePageableDeviceLocalMemoryFeaturesEXT.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePageableDeviceLocalMemoryFeaturesEXT.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePageableDeviceLocalMemoryFeaturesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// The attribute on its own line applies to the next field; offset 16 is the first slot after
    /// the 8-byte chain pointer.
    /// </summary>
    [FieldOffset(16)]
    public Bool32 PageableDeviceLocalMemory;

    public VkPhysicalDevicePageableDeviceLocalMemoryFeaturesEXT()
    {
        Next = null;
        PageableDeviceLocalMemory = default;
        sType = VkStructureType.PhysicalDevicePageableDeviceLocalMemoryFeaturesEXT;
    }
}
