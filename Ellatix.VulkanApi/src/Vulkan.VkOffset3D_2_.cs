/*
 * Holds two VkOffset3D values in place, indexable like a fixed-length array.
 */
using System.Runtime.CompilerServices;

namespace Ellatix.VulkanApi;

[InlineArray(2)]
public struct VkOffset3D_2
{
    public VkOffset3D Items;
}
