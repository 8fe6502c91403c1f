/*
 * Gives a byte-exact copy of a native Vulkan feature struct holding a single 32-bit flag behind
 * the tag and Next pointer.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceCooperativeMatrixDecodeVectorFeaturesNV
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        /// <summary>
        /// This is a raw pointer, so its target must keep a fixed address until the native call
        /// returns.
        /// </summary>
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 CooperativeMatrixDecodeVector;

        public unsafe VkPhysicalDeviceCooperativeMatrixDecodeVectorFeaturesNV()
        {
            Next = null;
            CooperativeMatrixDecodeVector = default;
            sType = VkStructureType.PhysicalDeviceCooperativeMatrixDecodeVectorFeaturesNV;
        }
    }
}
