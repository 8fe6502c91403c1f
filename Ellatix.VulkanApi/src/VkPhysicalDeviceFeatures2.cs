/*
 * Wraps the core feature block with a type tag and next pointer, so extension feature structures
 * can be chained and queried together with it.
 */
using System.Numerics;
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 240)]
public unsafe struct VkPhysicalDeviceFeatures2
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// Starts at 16, after the 8-byte next pointer. Its 220 bytes end at 236, and the declared size
    /// pads that to 240.
    /// </summary>
    [FieldOffset(16)] public VkPhysicalDeviceFeatures Features;
    public VkPhysicalDeviceFeatures2()
    {
        sType = VkStructureType.PhysicalDeviceFeatures2;
    }
}
