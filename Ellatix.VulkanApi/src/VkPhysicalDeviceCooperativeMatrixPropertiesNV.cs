/*
 * Has the same layout as the other cooperative-matrix properties struct; the driver tells them
 * apart only by the tag the constructor writes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceCooperativeMatrixPropertiesNV
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        /// <summary>
        /// A bit mask of shader stages; it remains None until a properties query with this struct
        /// in its chain fills it.
        /// </summary>
        [FieldOffset(16)]                         public VkShaderStageFlags CooperativeMatrixSupportedStages;

        public unsafe VkPhysicalDeviceCooperativeMatrixPropertiesNV()
        {
            Next = null;
            CooperativeMatrixSupportedStages = VkShaderStageFlags.None;
            sType = VkStructureType.PhysicalDeviceCooperativeMatrixPropertiesNV;
        }
    }
}
