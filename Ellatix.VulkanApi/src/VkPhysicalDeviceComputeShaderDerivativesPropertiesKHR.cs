/*
 * Receives one native Vulkan 32-bit property flag, which the driver writes during a properties
 * query.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceComputeShaderDerivativesPropertiesKHR
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        /// <summary>
        /// Stays zero unless a properties query with this struct in its chain fills it.
        /// </summary>
        [FieldOffset(16)]                         public Bool32 MeshAndTaskShaderDerivatives;

        public unsafe VkPhysicalDeviceComputeShaderDerivativesPropertiesKHR()
        {
            Next = null;
            MeshAndTaskShaderDerivatives = default;
            sType = VkStructureType.PhysicalDeviceComputeShaderDerivativesPropertiesKHR;
        }
    }
}
