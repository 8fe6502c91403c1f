/*
 * Extends an image memory bind with two caller-owned arrays, device indices and split-instance
 * rectangles, each held as a count and a pointer in 16-byte steps from offset 16.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkBindImageMemoryDeviceGroupInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    /// <summary>UInt32.</summary>
    [FieldOffset(16)] public int DeviceIndexCount;

    /// <summary>{DeviceIndexCount}.</summary>
    [FieldOffset(24)] public unsafe int* DeviceIndices;

    /// <summary>UInt32.</summary>
    [FieldOffset(32)] public int SplitInstanceBindRegionCount;

    /// <summary>{SplitInstanceBindRegionCount}.</summary>
    [FieldOffset(40)] public unsafe VkRect2D* SplitInstanceBindRegions;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindImageMemoryDeviceGroupInfo()
    {
        Next = default(void*);
        DeviceIndexCount = 0;
        DeviceIndices = default(int*);
        SplitInstanceBindRegionCount = 0;
        // Each count must match the number of elements its pointer reaches; the struct holds raw
        // addresses, so those arrays must outlive every use of it.
        SplitInstanceBindRegions = default(VkRect2D*);
        sType = VkStructureType.BindImageMemoryDeviceGroupInfo;
    }
}
