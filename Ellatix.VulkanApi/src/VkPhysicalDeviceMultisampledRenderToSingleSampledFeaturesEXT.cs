using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing multisampled render to single-sampled features<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMultisampledRenderToSingleSampledFeaturesEXT">VkPhysicalDeviceMultisampledRenderToSingleSampledFeaturesEXT</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe partial struct VkPhysicalDeviceMultisampledRenderToSingleSampledFeaturesEXT
{
    /// <summary>
    /// Readonly tag, fixed by the constructor, that the driver uses to identify the structure.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// One flag at offset 16 followed by 4 bytes of padding gives Size 24.
    /// </summary>
    [field: FieldOffset(16)] public Bool32 MultisampledRenderToSingleSampled;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMultisampledRenderToSingleSampledFeaturesEXT"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMultisampledRenderToSingleSampledFeaturesEXT"/>.
    /// </summary>
    public VkPhysicalDeviceMultisampledRenderToSingleSampledFeaturesEXT()
    {
        Next = null;
        MultisampledRenderToSingleSampled = default;
        // The tag has to be set for the struct to be recognised in a chain; default construction
        // leaves it at zero.
        sType = VkStructureType.PhysicalDeviceMultisampledRenderToSingleSampledFeaturesEXT;
    }
}
