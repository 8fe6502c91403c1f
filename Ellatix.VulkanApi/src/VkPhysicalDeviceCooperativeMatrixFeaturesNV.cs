/*
 * Shares the 24-byte layout of the other cooperative-matrix feature struct, but the constructor
 * writes a different tag, so the driver treats the two as separate structs.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceCooperativeMatrixFeaturesNV
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 CooperativeMatrix;
        /// <summary>
        /// Sits at 20 to 23, so the tail ends exactly at the declared size of 24.
        /// </summary>
        [FieldOffset(20)]                         public Bool32 CooperativeMatrixRobustBufferAccess;

        public unsafe VkPhysicalDeviceCooperativeMatrixFeaturesNV()
        {
            Next = null;
            CooperativeMatrix = default;
            CooperativeMatrixRobustBufferAccess = default;
            sType = VkStructureType.PhysicalDeviceCooperativeMatrixFeaturesNV;
        }
    }
}
