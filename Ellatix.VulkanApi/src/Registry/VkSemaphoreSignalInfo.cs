/*
 * Signals a semaphore to a counter value. Value is pointer-sized at byte 24, which gives 32 bytes
 * in all.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkSemaphoreSignalInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSemaphore Semaphore;
    [FieldOffset(24)] public nint Value;

    public VkSemaphoreSignalInfo()
    {
        sType = VkStructureType.SemaphoreSignalInfo;
    }
}
