/*
 * Copies a native Vulkan feature struct holding one 32-bit flag after the 16-byte header of tag
 * and Next pointer.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceCoherentMemoryFeaturesAMD
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 DeviceCoherentMemory;

        /// <summary>
        /// Zeroing the flag means the feature is not requested if the struct is passed unchanged at
        /// device creation.
        /// </summary>
        public unsafe VkPhysicalDeviceCoherentMemoryFeaturesAMD()
        {
            Next = null;
            DeviceCoherentMemory = default;
            sType = VkStructureType.PhysicalDeviceCoherentMemoryFeaturesAMD;
        }
    }
}
