/*
 * Represents a native Vulkan feature struct with two 32-bit flags, chained through Next and
 * identified by its tag.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceClusterCullingShaderFeaturesHUAWEI
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 ClustercullingShader;
        [FieldOffset(20)]                         public Bool32 MultiviewClusterCullingShader;

        /// <summary>
        /// Both flags start zeroed, so a struct passed at device creation without edits enables
        /// neither feature.
        /// </summary>
        public unsafe VkPhysicalDeviceClusterCullingShaderFeaturesHUAWEI()
        {
            Next = null;
            ClustercullingShader = default;
            MultiviewClusterCullingShader = default;
            sType = VkStructureType.PhysicalDeviceClusterCullingShaderFeaturesHUAWEI;
        }
    }
}
