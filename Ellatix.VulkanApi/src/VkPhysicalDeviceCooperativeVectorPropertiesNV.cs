/*
 * Receives a native Vulkan properties struct with a stage mask, two flags and a component limit,
 * all written by the driver during a properties query.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct VkPhysicalDeviceCooperativeVectorPropertiesNV
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public VkShaderStageFlags CooperativeVectorSupportedStages;
        /// <summary>
        /// This flag starts at 20, which shows that the stage mask at 16 takes 4 bytes.
        /// </summary>
        [FieldOffset(20)]                         public Bool32             CooperativeVectorTrainingFloat16Accumulation;
        [FieldOffset(24)]                         public Bool32             CooperativeVectorTrainingFloat32Accumulation;
        /// <summary>
        /// Ends at 32, exactly the declared size, so the struct has no tail padding.
        /// </summary>
        [FieldOffset(28)]                         public int                MaxCooperativeVectorComponents;

        public unsafe VkPhysicalDeviceCooperativeVectorPropertiesNV()
        {
            Next = null;
            // Every field starts empty; a properties query with this struct in its chain
            // overwrites them.
            CooperativeVectorSupportedStages = VkShaderStageFlags.None;
            CooperativeVectorTrainingFloat16Accumulation = default;
            CooperativeVectorTrainingFloat32Accumulation = default;
            MaxCooperativeVectorComponents = 0;
            sType = VkStructureType.PhysicalDeviceCooperativeVectorPropertiesNV;
        }
    }
}
