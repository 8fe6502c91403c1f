/*
 * Sets a device mask and per-device render areas. DeviceRenderAreaCount gives the number of
 * VkRect2D entries at DeviceRenderAreas and packs beside DeviceMask at offset 20.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDeviceGroupRenderPassBeginInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public int DeviceMask;
    [FieldOffset(20)] public int DeviceRenderAreaCount;
    [FieldOffset(24)] public VkRect2D* DeviceRenderAreas;

    public VkDeviceGroupRenderPassBeginInfo()
    {
        Next = null;
        DeviceMask = 0;
        DeviceRenderAreaCount = 0;
        DeviceRenderAreas = null;

        sType = VkStructureType.DeviceGroupRenderPassBeginInfo;
    }
}
