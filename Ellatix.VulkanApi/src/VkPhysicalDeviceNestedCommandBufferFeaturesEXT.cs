/*
 * Mirrors the native nested command buffer features record byte for byte, so native code can read
 * or write it through a pointer. The three flags follow the 16-byte header 4 bytes apart, and the
 * layout pads the struct to 32 bytes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDeviceNestedCommandBufferFeaturesEXT.adoc">VkPhysicalDeviceNestedCommandBufferFeaturesEXT.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDeviceNestedCommandBufferFeaturesEXT.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkPhysicalDeviceNestedCommandBufferFeaturesEXT
{
    /// <summary>
    /// Only the constructor sets this tag; a struct made with default, or an element of a new
    /// array, keeps zero here because those skip the parameterless constructor.
    /// </summary>
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 NestedCommandBuffer;
    [FieldOffset(20)] public Bool32 NestedCommandBufferRendering;
    [FieldOffset(24)] public Bool32 NestedCommandBufferSimultaneousUse;

    public VkPhysicalDeviceNestedCommandBufferFeaturesEXT()
    {
        Next = null;
        NestedCommandBuffer = default;
        NestedCommandBufferRendering = default;
        NestedCommandBufferSimultaneousUse = default;
        sType = VkStructureType.PhysicalDeviceNestedCommandBufferFeaturesEXT;
    }
}
