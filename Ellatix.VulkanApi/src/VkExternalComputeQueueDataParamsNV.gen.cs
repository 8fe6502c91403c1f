/*
 * Carries one int device index at offset 16 after the tag and Next. The 16 plus 4 bytes are
 * rounded up to 24 for pointer alignment. Only new VkExternalComputeQueueDataParamsNV() writes its
 * tag.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExternalComputeQueueDataParamsNV
[StructLayout(LayoutKind.Explicit, Size = 24)]
public struct VkExternalComputeQueueDataParamsNV
{
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public int DeviceIndex = default;

    public unsafe VkExternalComputeQueueDataParamsNV()
    {
        Next = default;
        DeviceIndex = default;
        sType = VkStructureType.ExternalComputeQueueDataParamsNV;
    }
}
