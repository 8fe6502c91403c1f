namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceRobustness2PropertiesKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public ByteSize64 RobustStorageBufferAccessSizeAlignment;

    [FieldOffset(24)]
    public ByteSize64 RobustUniformBufferAccessSizeAlignment;

    public unsafe VkPhysicalDeviceRobustness2PropertiesKHR()
    {
        this.Next = default;
        this.RobustStorageBufferAccessSizeAlignment = default;
        this.RobustUniformBufferAccessSizeAlignment = default;
        this.sType = VkStructureType.PhysicalDeviceRobustness2PropertiesKHR;
    }
}
