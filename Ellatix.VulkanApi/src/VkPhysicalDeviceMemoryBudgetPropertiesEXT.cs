using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;
using Ellatix.ByteSizes;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying memory budgets for all heaps<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMemoryBudgetPropertiesEXT">VkPhysicalDeviceMemoryBudgetPropertiesEXT</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 272)]
public unsafe partial struct VkPhysicalDeviceMemoryBudgetPropertiesEXT
{
    /// <summary>
    /// Readonly tag, set only in the constructor, that the driver uses to identify this structure.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    /// <summary>
    /// Sixteen 8-byte entries: 16 + 16 * 8 = 144, which is where HeapUsage starts.
    /// </summary>
    [field: FieldOffset(16)] public ByteSize64_16 HeapBudget;

    /// <summary>
    /// Another 128 bytes: 144 + 128 = 272, the declared Size.
    /// </summary>
    [field: FieldOffset(144)] public ByteSize64_16 HeapUsage;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMemoryBudgetPropertiesEXT"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMemoryBudgetPropertiesEXT"/>.
    /// </summary>
    public VkPhysicalDeviceMemoryBudgetPropertiesEXT()
    {
        Next = null;
        HeapBudget = default;
        HeapUsage = default;
        sType = VkStructureType.PhysicalDeviceMemoryBudgetPropertiesEXT;
    }
}
