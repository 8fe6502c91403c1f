using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure indicating support for per-view viewports<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMultiviewPerViewViewportsFeaturesQCOM">VkPhysicalDeviceMultiviewPerViewViewportsFeaturesQCOM</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMultiviewPerViewViewportsFeaturesQCOM
{
    /// <summary>
    /// Readonly tag at offset 0, set only in the constructor.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// A single flag followed by 4 bytes of padding, for a Size of 24.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 MultiviewPerViewViewports;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMultiviewPerViewViewportsFeaturesQCOM"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMultiviewPerViewViewportsFeaturesQCOM"/>.
    /// </summary>
    public VkPhysicalDeviceMultiviewPerViewViewportsFeaturesQCOM()
    {
        Next = null;
        MultiviewPerViewViewports = default;
        // Without this constructor the tag stays zero.
        sType = VkStructureType.PhysicalDeviceMultiviewPerViewViewportsFeaturesQCOM;
    }
}
