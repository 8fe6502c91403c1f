/*
 * Wraps a native Vulkan feature struct with one 32-bit flag at 16, tagged so the driver can
 * recognise it in a pNext chain.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceCooperativeMatrixConversionFeaturesQCOM
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 CooperativeMatrixConversion;

        /// <summary>
        /// Only new() runs this; default and array elements keep an unset tag.
        /// </summary>
        public unsafe VkPhysicalDeviceCooperativeMatrixConversionFeaturesQCOM()
        {
            Next = null;
            CooperativeMatrixConversion = default;
            sType = VkStructureType.PhysicalDeviceCooperativeMatrixConversionFeaturesQCOM;
        }
    }
}
