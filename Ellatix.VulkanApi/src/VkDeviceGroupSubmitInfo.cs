/*
 * Gives per-device indices and masks for a submit as three count/pointer pairs. Each 4-byte count
 * sits at 16, 32 or 48, and its int array pointer follows eight bytes later.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public unsafe struct VkDeviceGroupSubmitInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int WaitSemaphoreCount;
    [FieldOffset(24)] public int* WaitSemaphoreDeviceIndices;
    [FieldOffset(32)] public int CommandBufferCount;
    [FieldOffset(40)] public int* CommandBufferDeviceMasks;
    [FieldOffset(48)] public int SignalSemaphoreCount;
    [FieldOffset(56)] public int* SignalSemaphoreDeviceIndices;

    /// <summary>
    /// All three pairs start at zero and null, so an unfilled instance names no elements.
    /// </summary>
    public VkDeviceGroupSubmitInfo()
    {
        Next = null;
        WaitSemaphoreCount = 0;
        WaitSemaphoreDeviceIndices = null;
        CommandBufferCount = 0;
        CommandBufferDeviceMasks = null;
        SignalSemaphoreCount = 0;
        SignalSemaphoreDeviceIndices = null;

        sType = VkStructureType.DeviceGroupSubmitInfo;
    }
}
