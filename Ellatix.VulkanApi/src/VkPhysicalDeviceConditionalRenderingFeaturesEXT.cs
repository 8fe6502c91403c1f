/*
 * Copies a native Vulkan feature struct with two 32-bit flags, chained through Next into feature
 * queries or device creation.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceConditionalRenderingFeaturesEXT
    {
        /// <summary>
        /// The driver uses this tag at offset 0 to identify the struct while walking the chain, so
        /// the constructor fixes it and it is read-only.
        /// </summary>
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 ConditionalRendering;
        [FieldOffset(20)]                         public Bool32 InheritedConditionalRendering;

        public unsafe VkPhysicalDeviceConditionalRenderingFeaturesEXT()
        {
            Next = null;
            ConditionalRendering = default;
            InheritedConditionalRendering = default;
            sType = VkStructureType.PhysicalDeviceConditionalRenderingFeaturesEXT;
        }
    }
}
