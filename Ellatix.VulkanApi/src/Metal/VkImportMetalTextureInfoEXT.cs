/*
 * Next-chain entry that imports a Metal texture, held as a raw nint id, into an image. Plane picks
 * which plane of the image the texture backs.
 */
using System.Runtime.Versioning;
namespace Ellatix.VulkanApi.Metal;

[StructLayout(LayoutKind.Explicit, Size = 32)]
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
public unsafe struct VkImportMetalTextureInfoEXT
{
    /// <summary>
    /// Is always <see cref="VkStructureType.ImportMetalTextureInfoEXT"/>.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    [NativeTypeName("const void *")]
    public void* Next;

    /// <summary>
    /// For a single-plane image this stays at one aspect, and the constructor starts it at None.
    /// </summary>
    [FieldOffset(16)]
    public VkImageAspectFlags Plane;

    [FieldOffset(24)]
    [NativeTypeName("MTLTexture_id")]
    public nint MtlTexture;

    /// <summary>
    /// Sets Plane to None and the texture id to zero, then writes the readonly tag.
    /// </summary>
    public VkImportMetalTextureInfoEXT()
    {
        Next = null;
        Plane = VkImageAspectFlags.None;
        MtlTexture = 0;
        sType = VkStructureType.ImportMetalTextureInfoEXT;
    }
}
