/*
 * Reproduces a native Vulkan feature struct at fixed offsets, so it can be chained through Next
 * into a feature query or into device creation.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceBlendOperationAdvancedFeaturesEXT
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        /// <summary>
        /// Takes bytes 16 to 19; the 24-byte size pads the tail out to the pointer's 8-byte
        /// alignment.
        /// </summary>
        [FieldOffset(16)]                         public Bool32 AdvancedBlendCoherentOperations;

        public unsafe VkPhysicalDeviceBlendOperationAdvancedFeaturesEXT()
        {
            Next = null;
            AdvancedBlendCoherentOperations = default;
            sType = VkStructureType.PhysicalDeviceBlendOperationAdvancedFeaturesEXT;
        }
    }
}
