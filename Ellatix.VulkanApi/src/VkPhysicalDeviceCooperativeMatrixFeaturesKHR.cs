/*
 * Lays out a native Vulkan feature struct with two 32-bit flags; its layout equals the other
 * cooperative-matrix feature struct, and only the tag tells them apart.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceCooperativeMatrixFeaturesKHR
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 CooperativeMatrix;
        [FieldOffset(20)]                         public Bool32 CooperativeMatrixRobustBufferAccess;

        /// <summary>
        /// The flags start zeroed, so device creation requests neither feature unless the caller
        /// sets them.
        /// </summary>
        public unsafe VkPhysicalDeviceCooperativeMatrixFeaturesKHR()
        {
            Next = null;
            CooperativeMatrix = default;
            CooperativeMatrixRobustBufferAccess = default;
            sType = VkStructureType.PhysicalDeviceCooperativeMatrixFeaturesKHR;
        }
    }
}
