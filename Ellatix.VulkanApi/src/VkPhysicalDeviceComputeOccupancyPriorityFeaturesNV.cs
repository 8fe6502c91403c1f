/*
 * Lays out a native Vulkan feature struct with one 32-bit flag, tagged so the driver can find it
 * in a pNext chain.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceComputeOccupancyPriorityFeaturesNV
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        /// <summary>
        /// A null here ends the chain; point it at another tagged struct to query or enable more
        /// features in one call.
        /// </summary>
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 ComputeOccupancyPriority;

        public unsafe VkPhysicalDeviceComputeOccupancyPriorityFeaturesNV()
        {
            Next = null;
            ComputeOccupancyPriority = default;
            sType = VkStructureType.PhysicalDeviceComputeOccupancyPriorityFeaturesNV;
        }
    }
}
