/*
 * Chains a Bool32 that selects whether the pipeline binary internal cache is disabled. The value
 * at 16 starts at default and is padded to 24 bytes.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public unsafe struct VkDevicePipelineBinaryInternalCacheControlKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public Bool32 DisableInternalCache;

    public VkDevicePipelineBinaryInternalCacheControlKHR()
    {
        Next = null;
        DisableInternalCache = default;

        sType = VkStructureType.DevicePipelineBinaryInternalCacheControlKHR;
    }
}
