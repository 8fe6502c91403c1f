/*
 * Receives a native Vulkan properties struct of vector, count and 64-bit alignment limits, which
 * the driver fills in during a properties query.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi
{
    [StructLayout(LayoutKind.Explicit, Size = 56)]
    public struct VkPhysicalDeviceClusterCullingShaderPropertiesHUAWEI
    {
        [FieldOffset(0 )]                         internal readonly VkStructureType sType;
        [FieldOffset(8 )]                         public unsafe void* Next;
        [FieldOffset(16)]                         public uint3     MaxWorkGroupCount;
        /// <summary>
        /// The offsets show that each uint3 spans 12 bytes: the first covers 16 to 27 and this one
        /// covers 28 to 39.
        /// </summary>
        [FieldOffset(28)]                         public uint3     MaxWorkGroupSize;
        [FieldOffset(40)]                         public int       MaxOutputClusterCount;
        /// <summary>
        /// Placed at 48 rather than 44, leaving 4 padding bytes so the 8-byte value is 8-aligned;
        /// 48 + 8 gives the size of 56.
        /// </summary>
        [FieldOffset(48)]                         public ByteSize64 IndirectBufferOffsetAlignment;

        public unsafe VkPhysicalDeviceClusterCullingShaderPropertiesHUAWEI()
        {
            Next = null;
            MaxWorkGroupCount = default;
            MaxWorkGroupSize = default;
            MaxOutputClusterCount = 0;
            IndirectBufferOffsetAlignment = default;
            sType = VkStructureType.PhysicalDeviceClusterCullingShaderPropertiesHUAWEI;
        }
    }
}
