/*
 * Native-layout record that the driver fills with the deepest allowed nesting of command buffers.
 * MaxCommandBufferNestingLevel sits right after the 16-byte header and stays zero until a query
 * writes it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDeviceNestedCommandBufferPropertiesEXT.adoc">VkPhysicalDeviceNestedCommandBufferPropertiesEXT.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDeviceNestedCommandBufferPropertiesEXT.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDeviceNestedCommandBufferPropertiesEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    /// <summary>
    /// Chain link to another extension struct; null ends the chain, and any struct it points at
    /// must keep its address while a call reads it.
    /// </summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int MaxCommandBufferNestingLevel;

    public VkPhysicalDeviceNestedCommandBufferPropertiesEXT()
    {
        Next = null;
        MaxCommandBufferNestingLevel = 0;
        sType = VkStructureType.PhysicalDeviceNestedCommandBufferPropertiesEXT;
    }
}
