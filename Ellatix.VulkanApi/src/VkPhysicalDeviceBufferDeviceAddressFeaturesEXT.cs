/*
 * Has the same layout as the unsuffixed buffer-device-address feature struct; only the tag written
 * by the constructor differs, and the driver tells the two apart by that tag.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    public struct VkPhysicalDeviceBufferDeviceAddressFeaturesEXT
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        /// <summary>
        /// This is a raw pointer, so the struct it points to must stay at a fixed address until the
        /// native call that walks the chain returns.
        /// </summary>
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public Bool32 BufferDeviceAddress;
        [FieldOffset(20)]                         public Bool32 BufferDeviceAddressCaptureReplay;
        [FieldOffset(24)]                         public Bool32 BufferDeviceAddressMultiDevice;

        public unsafe VkPhysicalDeviceBufferDeviceAddressFeaturesEXT()
        {
            Next = null;
            BufferDeviceAddress = default;
            BufferDeviceAddressCaptureReplay = default;
            BufferDeviceAddressMultiDevice = default;
            sType = VkStructureType.PhysicalDeviceBufferDeviceAddressFeaturesEXT;
        }
    }
}
