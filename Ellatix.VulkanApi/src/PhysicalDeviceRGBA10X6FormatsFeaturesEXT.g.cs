namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkPhysicalDeviceRGBA10X6FormatsFeaturesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public Bool32 FormatRgba10x6WithoutYCbCrSampler;

    public unsafe VkPhysicalDeviceRGBA10X6FormatsFeaturesEXT()
    {
        this.Next = default;
        this.FormatRgba10x6WithoutYCbCrSampler = default;
        this.sType = VkStructureType.PhysicalDeviceRgba10X6FormatsFeaturesEXT;
    }
}
