/*
 * Lays out a native Vulkan feature struct with two 32-bit flags at 16 and 20, for chaining through
 * Next into feature queries or device creation.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    public struct VkPhysicalDeviceBorderColorSwizzleFeaturesEXT
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 BorderColorSwizzle;
        [FieldOffset(20)]                         public Bool32 BorderColorSwizzleFromImage;

        /// <summary>
        /// The flags start zeroed, so if the struct is passed unchanged at device creation neither
        /// feature is requested; a feature query overwrites them.
        /// </summary>
        public unsafe VkPhysicalDeviceBorderColorSwizzleFeaturesEXT()
        {
            Next = null;
            BorderColorSwizzle = default;
            BorderColorSwizzleFromImage = default;
            sType = VkStructureType.PhysicalDeviceBorderColorSwizzleFeaturesEXT;
        }
    }
}
