/*
 * Matches a native Vulkan feature struct with one 32-bit flag at 16; the 24-byte size pads the
 * tail so the layout lines up with the native struct.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceClusterAccelerationStructureFeaturesNV
    {
        /// <summary>
        /// Only the constructor assigns this, so a copy made through default keeps an unset tag.
        /// </summary>
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 ClusterAccelerationStructure;

        public unsafe VkPhysicalDeviceClusterAccelerationStructureFeaturesNV()
        {
            Next = null;
            ClusterAccelerationStructure = default;
            sType = VkStructureType.PhysicalDeviceClusterAccelerationStructureFeaturesNV;
        }
    }
}
