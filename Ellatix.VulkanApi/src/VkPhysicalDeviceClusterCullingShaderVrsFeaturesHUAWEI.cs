/*
 * Wraps a native Vulkan feature struct with a single 32-bit flag, which the caller links into a
 * pNext chain through Next.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceClusterCullingShaderVrsFeaturesHUAWEI
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 ClusterShadingRate;

        /// <summary>
        /// Sets the tag that default(T) and array allocation would leave unset.
        /// </summary>
        public unsafe VkPhysicalDeviceClusterCullingShaderVrsFeaturesHUAWEI()
        {
            Next = null;
            ClusterShadingRate = default;
            sType = VkStructureType.PhysicalDeviceClusterCullingShaderVrsFeaturesHUAWEI;
        }
    }
}
