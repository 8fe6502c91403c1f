/*
 * Waits on several semaphores at once. Semaphores and Values are parallel arrays, both
 * SemaphoreCount long, so entry i of one array pairs with entry i of the other.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkSemaphoreWaitInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSemaphoreWaitFlags Flags;
    [FieldOffset(20)] public int SemaphoreCount;
    [FieldOffset(24)] public unsafe VkSemaphore* Semaphores;
    [FieldOffset(32)] public unsafe nint* Values;

    public VkSemaphoreWaitInfo()
    {
        sType = VkStructureType.SemaphoreWaitInfo;
    }
}
