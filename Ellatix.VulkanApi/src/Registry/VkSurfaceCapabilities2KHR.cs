/*
 * Native layout for the extended surface-capabilities query: type tag, extension-chain pointer,
 * then the 52-byte basic capabilities at 16, ending at 68 and padded to 72.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 72)]
public partial struct VkSurfaceCapabilities2KHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkSurfaceCapabilitiesKHR SurfaceCapabilities;

    public VkSurfaceCapabilities2KHR()
    {
        sType = VkStructureType.SurfaceCapabilities2KHR;
    }
}
