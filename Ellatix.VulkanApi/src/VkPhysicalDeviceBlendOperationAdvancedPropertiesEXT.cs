/*
 * Holds a native Vulkan properties struct that the driver fills in when it is chained into a
 * properties query; the caller supplies only the tag and Next.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    public struct VkPhysicalDeviceBlendOperationAdvancedPropertiesEXT
    {
        /// <summary>
        /// The driver reads this tag at offset 0 to identify the struct, and because it is readonly
        /// only the constructor can set it.
        /// </summary>
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        /// <summary>
        /// Placed at 8 rather than 4 so the pointer stays 8-aligned on 64-bit targets.
        /// </summary>
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public int            AdvancedBlendMaxColorAttachments;
        [FieldOffset(20)]                         public Bool32         AdvancedBlendIndependentBlend;
        [FieldOffset(24)]                         public Bool32         AdvancedBlendNonPremultipliedSrcColor;
        [FieldOffset(28)]                         public Bool32         AdvancedBlendNonPremultipliedDstColor;
        [FieldOffset(32)]                         public Bool32         AdvancedBlendCorrelatedOverlap;
        /// <summary>
        /// Six 4-byte fields starting at 16 end exactly at 40, the declared size, so there is no
        /// tail padding.
        /// </summary>
        [FieldOffset(36)]                         public Bool32         AdvancedBlendAllOperations;

        public unsafe VkPhysicalDeviceBlendOperationAdvancedPropertiesEXT()
        {
            Next = null;
            AdvancedBlendMaxColorAttachments = 0;
            AdvancedBlendIndependentBlend = default;
            AdvancedBlendNonPremultipliedSrcColor = default;
            AdvancedBlendNonPremultipliedDstColor = default;
            AdvancedBlendCorrelatedOverlap = default;
            AdvancedBlendAllOperations = default;
            sType = VkStructureType.PhysicalDeviceBlendOperationAdvancedPropertiesEXT;
        }
    }
}
