/*
 * Carries one native Vulkan 32-bit feature flag; a feature query sets it, and device creation
 * reads it to enable the feature.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceColorWriteEnableFeaturesEXT
    {
        /// <summary>
        /// The field is internal and readonly, so code outside the assembly cannot retag the
        /// struct.
        /// </summary>
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 ColorWriteEnable;

        public unsafe VkPhysicalDeviceColorWriteEnableFeaturesEXT()
        {
            Next = null;
            ColorWriteEnable = default;
            sType = VkStructureType.PhysicalDeviceColorWriteEnableFeaturesEXT;
        }
    }
}
