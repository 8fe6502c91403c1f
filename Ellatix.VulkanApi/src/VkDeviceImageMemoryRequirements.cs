/*
 * Asks for memory requirements from an image create-info pointer rather than a created image.
 * PlaneAspect follows that pointer at offset 24; default here leaves the pointer null.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDeviceImageMemoryRequirements
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkImageCreateInfo* CreateInfo;
    [FieldOffset(24)] public VkImageAspectFlags PlaneAspect;

    public VkDeviceImageMemoryRequirements()
    {
        Next = null;
        CreateInfo = default;
        PlaneAspect = default;

        sType = VkStructureType.DeviceImageMemoryRequirements;
    }
}
