/*
 * Describes custom sample positions: samples per pixel, the grid size they repeat over, and a
 * counted array of VkSampleLocationEXT entries, 40 bytes in all.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkSampleLocationsInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSampleCountFlags SampleLocationsPerPixel;
    [FieldOffset(20)] public VkExtent2D SampleLocationGridSize;
    /// <summary>
    /// The number of entries at SampleLocations.
    /// </summary>
    [FieldOffset(28)] public int SampleLocationsCount;
    [FieldOffset(32)] public unsafe VkSampleLocationEXT* SampleLocations;

    public VkSampleLocationsInfoEXT()
    {
        sType = VkStructureType.SampleLocationsInfoEXT;
    }
}
