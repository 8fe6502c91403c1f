/*
 * Holds a byte-exact copy of a native Vulkan feature struct with a single flag at offset 16,
 * padded to 24 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceCommandBufferInheritanceFeaturesNV
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 CommandBufferInheritance;

        /// <summary>
        /// The fields are set before the tag, but none depends on another, so the order has no
        /// effect.
        /// </summary>
        public unsafe VkPhysicalDeviceCommandBufferInheritanceFeaturesNV()
        {
            Next = null;
            CommandBufferInheritance = default;
            sType = VkStructureType.PhysicalDeviceCommandBufferInheritanceFeaturesNV;
        }
    }
}
