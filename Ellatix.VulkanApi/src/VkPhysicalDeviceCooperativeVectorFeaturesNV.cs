/*
 * Represents a native Vulkan feature struct with two 32-bit flags, chained through Next into a
 * feature query or into device creation.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceCooperativeVectorFeaturesNV
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 CooperativeVector;
        [FieldOffset(20)]                         public Bool32 CooperativeVectorTraining;

        /// <summary>
        /// Sets the fixed tag and zeroes both flags, so a struct passed unedited at device creation
        /// enables neither feature.
        /// </summary>
        public unsafe VkPhysicalDeviceCooperativeVectorFeaturesNV()
        {
            Next = null;
            CooperativeVector = default;
            CooperativeVectorTraining = default;
            sType = VkStructureType.PhysicalDeviceCooperativeVectorFeaturesNV;
        }
    }
}
