/*
 * Tagged struct of three 32-bit dispatch tuning values at 16, 20 and 24; they end at 28, and the
 * size is padded to 32 for the 8-byte pointer alignment.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkDispatchParametersARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int WorkGroupBatchSize;
    [FieldOffset(20)] public int MaxQueuedWorkGroupBatches;
    [FieldOffset(24)] public int MaxWarpsPerShaderCore;

    public VkDispatchParametersARM()
    {
        sType = VkStructureType.DispatchParametersARM;
    }
}
