/*
 * Receives a native Vulkan properties struct whose single field is a shader-stage bit mask that
 * the driver writes during a properties query.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceCooperativeMatrixPropertiesKHR
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public VkShaderStageFlags CooperativeMatrixSupportedStages;

        public unsafe VkPhysicalDeviceCooperativeMatrixPropertiesKHR()
        {
            Next = null;
            // Starts with no stage bits set; a query replaces it with the stages the driver
            // reports.
            CooperativeMatrixSupportedStages = VkShaderStageFlags.None;
            sType = VkStructureType.PhysicalDeviceCooperativeMatrixPropertiesKHR;
        }
    }
}
