/*
 * Receives a native Vulkan properties struct of three float limits and six 32-bit flags, which the
 * driver writes when the struct is chained into a properties query.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 56)]
    public struct VkPhysicalDeviceConservativeRasterizationPropertiesEXT
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        /// <summary>
        /// The three floats take bytes 16 to 27 in 4-byte steps, matching the native
        /// single-precision layout.
        /// </summary>
        [FieldOffset(16)]                         public float PrimitiveOverestimationSize;
        [FieldOffset(20)]                         public float MaxExtraPrimitiveOverestimationSize;
        [FieldOffset(24)]                         public float ExtraPrimitiveOverestimationSizeGranularity;
        /// <summary>
        /// The flags follow the floats directly from 28 with no gap, since both are 4 bytes wide.
        /// </summary>
        [FieldOffset(28)]                         public Bool32 PrimitiveUnderestimation;
        [FieldOffset(32)]                         public Bool32 ConservativePointAndLineRasterization;
        [FieldOffset(36)]                         public Bool32 DegenerateTrianglesRasterized;
        [FieldOffset(40)]                         public Bool32 DegenerateLinesRasterized;
        [FieldOffset(44)]                         public Bool32 FullyCoveredFragmentShaderInputVariable;
        /// <summary>
        /// The last flag ends at 52, and the size of 56 adds 4 tail bytes so the struct is a
        /// multiple of the pointer's 8-byte alignment.
        /// </summary>
        [FieldOffset(48)]                         public Bool32 ConservativeRasterizationPostDepthCoverage;

        public unsafe VkPhysicalDeviceConservativeRasterizationPropertiesEXT()
        {
            // The floats and flags start at zero and keep that value unless a query fills the
            // struct.
            Next = null;
            PrimitiveOverestimationSize = 0f;
            MaxExtraPrimitiveOverestimationSize = 0f;
            ExtraPrimitiveOverestimationSizeGranularity = 0f;
            PrimitiveUnderestimation = default;
            ConservativePointAndLineRasterization = default;
            DegenerateTrianglesRasterized = default;
            DegenerateLinesRasterized = default;
            FullyCoveredFragmentShaderInputVariable = default;
            ConservativeRasterizationPostDepthCoverage = default;
            sType = VkStructureType.PhysicalDeviceConservativeRasterizationPropertiesEXT;
        }
    }
}
