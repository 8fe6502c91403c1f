using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    /// <summary>
    /// Receives a native Vulkan properties struct of eight 32-bit limits, which the driver writes
    /// when the struct is chained into a properties query.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    public struct VkPhysicalDeviceClusterAccelerationStructurePropertiesNV
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        /// <summary>
        /// The eight ints run from 16 to 48 in 4-byte steps, so no padding is needed after the
        /// header.
        /// </summary>
        [FieldOffset(16)]                         public int MaxVerticesPerCluster;
        [FieldOffset(20)]                         public int MaxTrianglesPerCluster;
        /// <summary>
        /// These fields keep the constructor's zero until a query that has this struct in its chain
        /// writes them.
        /// </summary>
        [FieldOffset(24)]                         public int ClusterScratchByteAlignment;
        [FieldOffset(28)]                         public int ClusterByteAlignment;
        [FieldOffset(32)]                         public int ClusterTemplateByteAlignment;
        [FieldOffset(36)]                         public int ClusterBottomLevelByteAlignment;
        [FieldOffset(40)]                         public int ClusterTemplateBoundsByteAlignment;
        [FieldOffset(44)]                         public int MaxClusterGeometryIndex;

        public unsafe VkPhysicalDeviceClusterAccelerationStructurePropertiesNV()
        {
            // Next stays null unless the caller links another struct behind this one.
            Next = null;
            MaxVerticesPerCluster = 0;
            MaxTrianglesPerCluster = 0;
            ClusterScratchByteAlignment = 0;
            ClusterByteAlignment = 0;
            ClusterTemplateByteAlignment = 0;
            ClusterBottomLevelByteAlignment = 0;
            ClusterTemplateBoundsByteAlignment = 0;
            MaxClusterGeometryIndex = 0;
            sType = VkStructureType.PhysicalDeviceClusterAccelerationStructurePropertiesNV;
        }
    }
}
