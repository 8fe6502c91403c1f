namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceSamplerFilterMinmaxProperties
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 FilterMinmaxSingleComponentFormats;

    [FieldOffset(20)]
    public Bool32 FilterMinmaxImageComponentMapping;

    public unsafe VkPhysicalDeviceSamplerFilterMinmaxProperties()
    {
        this.Next = default;
        this.FilterMinmaxSingleComponentFormats = default;
        this.FilterMinmaxImageComponentMapping = default;
        this.sType = VkStructureType.PhysicalDeviceSamplerFilterMinmaxProperties;
    }
}
