/*
 * Defines a native Vulkan feature struct with two 32-bit flags at 16 and 20, which together end
 * exactly at the 24-byte size.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceComputeShaderDerivativesFeaturesKHR
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 ComputeDerivativeGroupQuads;
        [FieldOffset(20)]                         public Bool32 ComputeDerivativeGroupLinear;

        /// <summary>
        /// Both flags start zeroed; a feature query overwrites them, and device creation reads
        /// whatever the caller leaves.
        /// </summary>
        public unsafe VkPhysicalDeviceComputeShaderDerivativesFeaturesKHR()
        {
            Next = null;
            ComputeDerivativeGroupQuads = default;
            ComputeDerivativeGroupLinear = default;
            sType = VkStructureType.PhysicalDeviceComputeShaderDerivativesFeaturesKHR;
        }
    }
}
