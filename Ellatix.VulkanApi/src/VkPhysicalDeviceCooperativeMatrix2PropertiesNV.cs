/*
 * Receives a native Vulkan properties struct with three 32-bit limits, which the driver writes
 * during a properties query.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct VkPhysicalDeviceCooperativeMatrix2PropertiesNV
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public int CooperativeMatrixWorkgroupScopeMaxWorkgroupSize;
        [FieldOffset(20)]                         public int CooperativeMatrixFlexibleDimensionsMaxDimension;
        /// <summary>
        /// Ends at 28; the size of 32 adds 4 padding bytes for the 8-byte alignment of Next.
        /// </summary>
        [FieldOffset(24)]                         public int CooperativeMatrixWorkgroupScopeReservedSharedMemory;

        public unsafe VkPhysicalDeviceCooperativeMatrix2PropertiesNV()
        {
            // All three limits start at zero and keep that value unless a query with this struct
            // in its chain fills them.
            Next = null;
            CooperativeMatrixWorkgroupScopeMaxWorkgroupSize = 0;
            CooperativeMatrixFlexibleDimensionsMaxDimension = 0;
            CooperativeMatrixWorkgroupScopeReservedSharedMemory = 0;
            sType = VkStructureType.PhysicalDeviceCooperativeMatrix2PropertiesNV;
        }
    }
}
