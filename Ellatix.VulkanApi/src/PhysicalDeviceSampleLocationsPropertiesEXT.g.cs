namespace Ellatix.VulkanApi;

using Ellatix.Memory;
using Ellatix.Numerics;
using Ellatix.VulkanApi.Extensions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkPhysicalDeviceSampleLocationsPropertiesEXT
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkSampleCountFlags SampleLocationSampleCounts;

    [FieldOffset(20)]
    public VkExtent2D MaxSampleLocationGridSize;

    [FieldOffset(28)]
    public float2 SampleLocationCoordinateRange;

    [FieldOffset(36)]
    public int SampleLocationSubPixelBits;

    [FieldOffset(40)]
    public Bool32 VariableSampleLocations;

    public unsafe VkPhysicalDeviceSampleLocationsPropertiesEXT()
    {
        this.Next = default;
        this.SampleLocationSampleCounts = default;
        this.MaxSampleLocationGridSize = default;
        this.SampleLocationCoordinateRange = default;
        this.SampleLocationSubPixelBits = default;
        this.VariableSampleLocations = default;
        this.sType = VkStructureType.PhysicalDeviceSampleLocationsPropertiesEXT;
    }
}
