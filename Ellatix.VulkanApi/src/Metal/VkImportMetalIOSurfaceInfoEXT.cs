/*
 * Next-chain entry that passes an IOSurfaceRef, stored as a raw nint, to Vulkan image creation. It
 * takes 24 bytes: the header and one 8-byte slot.
 */
using System.Runtime.Versioning;
namespace Ellatix.VulkanApi.Metal;

[StructLayout(LayoutKind.Explicit, Size = 24)]
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
public unsafe struct VkImportMetalIOSurfaceInfoEXT
{
    /// <summary>
    /// Is always <see cref="VkStructureType.ImportMetalIoSurfaceInfoEXT"/>.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    [NativeTypeName("const void *")]
    public void* Next;

    [FieldOffset(16)]
    [NativeTypeName("IOSurfaceRef")]
    public nint IoSurface;

    /// <summary>
    /// Zeros Next and the surface reference, then sets the readonly tag that default would skip.
    /// </summary>
    public VkImportMetalIOSurfaceInfoEXT()
    {
        Next = null;
        IoSurface = 0;
        sType = VkStructureType.ImportMetalIoSurfaceInfoEXT;
    }
}
