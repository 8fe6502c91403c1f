/*
 * One semaphore entry for a submission, 48 bytes: the semaphore, its counter value, the pipeline
 * stages involved and a device index.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkSemaphoreSubmitInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSemaphore Semaphore;
    [FieldOffset(24)] public nint Value;
    [FieldOffset(32)] public VkPipelineStageFlags2 StageMask;
    [FieldOffset(40)] public int DeviceIndex;

    public VkSemaphoreSubmitInfo()
    {
        sType = VkStructureType.SemaphoreSubmitInfo;
    }
}
