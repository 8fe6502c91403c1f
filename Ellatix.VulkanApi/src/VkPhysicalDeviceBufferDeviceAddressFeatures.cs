/*
 * Copies a native Vulkan feature struct with three 32-bit flags, tagged so the driver can
 * recognise it inside a pNext chain.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct VkPhysicalDeviceBufferDeviceAddressFeatures
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 BufferDeviceAddress;
        [FieldOffset(20)]                         public Bool32 BufferDeviceAddressCaptureReplay;
        /// <summary>
        /// The last flag ends at 28, and the declared size of 32 rounds that up to the 8-byte
        /// alignment the Next pointer needs.
        /// </summary>
        [FieldOffset(24)]                         public Bool32 BufferDeviceAddressMultiDevice;

        public unsafe VkPhysicalDeviceBufferDeviceAddressFeatures()
        {
            Next = null;
            BufferDeviceAddress = default;
            BufferDeviceAddressCaptureReplay = default;
            BufferDeviceAddressMultiDevice = default;
            sType = VkStructureType.PhysicalDeviceBufferDeviceAddressFeatures;
        }
    }
}
