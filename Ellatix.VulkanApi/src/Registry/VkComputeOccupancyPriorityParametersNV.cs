/*
 * Native 24-byte extension record carrying two floats for compute occupancy priority and
 * throttling. It is linked in through another struct's Next.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkComputeOccupancyPriorityParametersNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public float OccupancyPriority;
    [FieldOffset(20)] public float OccupancyThrottling;

    public VkComputeOccupancyPriorityParametersNV()
    {
        sType = VkStructureType.ComputeOccupancyPriorityParametersNV;
    }
}
