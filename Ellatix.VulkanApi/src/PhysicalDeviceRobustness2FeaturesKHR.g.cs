namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public struct VkPhysicalDeviceRobustness2FeaturesKHR
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 RobustBufferAccess2;

    [FieldOffset(20)]
    public Bool32 RobustImageAccess2;

    [FieldOffset(24)]
    public Bool32 NullDescriptor;

    public unsafe VkPhysicalDeviceRobustness2FeaturesKHR()
    {
        this.Next = default;
        this.RobustBufferAccess2 = default;
        this.RobustImageAccess2 = default;
        this.NullDescriptor = default;
        this.sType = VkStructureType.PhysicalDeviceRobustness2FeaturesKHR;
    }
}
