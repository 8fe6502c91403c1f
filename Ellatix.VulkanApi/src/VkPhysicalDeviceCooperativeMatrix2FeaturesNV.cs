/*
 * Holds a native Vulkan feature struct of seven 32-bit flags, chained through Next into a feature
 * query or into device creation to enable them.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public struct VkPhysicalDeviceCooperativeMatrix2FeaturesNV
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        /// <summary>
        /// The seven flags run from 16 to 43 in 4-byte steps.
        /// </summary>
        [FieldOffset(16)]                         public Bool32 CooperativeMatrixWorkgroupScope;
        [FieldOffset(20)]                         public Bool32 CooperativeMatrixFlexibleDimensions;
        [FieldOffset(24)]                         public Bool32 CooperativeMatrixReductions;
        [FieldOffset(28)]                         public Bool32 CooperativeMatrixConversions;
        [FieldOffset(32)]                         public Bool32 CooperativeMatrixPerElementOperations;
        [FieldOffset(36)]                         public Bool32 CooperativeMatrixTensorAddressing;
        /// <summary>
        /// Ends at 44; the declared size of 48 adds 4 tail bytes to keep the struct a multiple of
        /// 8.
        /// </summary>
        [FieldOffset(40)]                         public Bool32 CooperativeMatrixBlockLoads;

        public unsafe VkPhysicalDeviceCooperativeMatrix2FeaturesNV()
        {
            // All flags start zeroed, so the struct requests none of its features until the caller
            // sets them or copies them from a query.
            Next = null;
            CooperativeMatrixWorkgroupScope = default;
            CooperativeMatrixFlexibleDimensions = default;
            CooperativeMatrixReductions = default;
            CooperativeMatrixConversions = default;
            CooperativeMatrixPerElementOperations = default;
            CooperativeMatrixTensorAddressing = default;
            CooperativeMatrixBlockLoads = default;
            sType = VkStructureType.PhysicalDeviceCooperativeMatrix2FeaturesNV;
        }
    }
}
