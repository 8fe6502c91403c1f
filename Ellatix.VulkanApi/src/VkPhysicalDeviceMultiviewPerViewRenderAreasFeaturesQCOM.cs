using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure indicating support for per-view render areas<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMultiviewPerViewRenderAreasFeaturesQCOM">VkPhysicalDeviceMultiviewPerViewRenderAreasFeaturesQCOM</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMultiviewPerViewRenderAreasFeaturesQCOM
{
    /// <summary>
    /// Readonly tag, written only by the constructor, that identifies this chain entry.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// One flag at 16, padded to 24 bytes for the 8-byte alignment.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 MultiviewPerViewRenderAreas;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMultiviewPerViewRenderAreasFeaturesQCOM"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMultiviewPerViewRenderAreasFeaturesQCOM"/>.
    /// </summary>
    public VkPhysicalDeviceMultiviewPerViewRenderAreasFeaturesQCOM()
    {
        Next = null;
        MultiviewPerViewRenderAreas = default;
        // Skipped under default construction, which leaves the tag at zero.
        sType = VkStructureType.PhysicalDeviceMultiviewPerViewRenderAreasFeaturesQCOM;
    }
}
