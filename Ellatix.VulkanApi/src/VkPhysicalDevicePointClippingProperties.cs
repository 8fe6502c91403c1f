/*
 * Receives how the device clips points, held in a single enum at offset 16 in a 24-byte record.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <remarks>
/// <para>
/// Unresolved directive in <code><a href="https://github.com/KhronosGroup/Vulkan-Docs/blob/main/chapters/VkPhysicalDevicePointClippingProperties.adoc">VkPhysicalDevicePointClippingProperties.adoc</a></code> - include::{generated}/api/structs/VkPhysicalDevicePointClippingProperties.adoc[]
/// </para>
/// </remarks>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkPhysicalDevicePointClippingProperties
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkPointClippingBehavior PointClippingBehavior;

    /// <summary>
    /// Starts at AllClipPlanes, so a read made before a query shows that member rather than the
    /// driver's answer.
    /// </summary>
    public VkPhysicalDevicePointClippingProperties()
    {
        Next = null;
        PointClippingBehavior = VkPointClippingBehavior.AllClipPlanes;
        sType = VkStructureType.PhysicalDevicePointClippingProperties;
    }
}
