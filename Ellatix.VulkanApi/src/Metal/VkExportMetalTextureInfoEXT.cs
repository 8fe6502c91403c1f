/*
 * Export-chain entry that names an image, image view or buffer view, plus a plane aspect, and
 * receives the Metal texture id. Each member sits in its own 8-byte slot, giving 56 bytes.
 */
using System.Runtime.Versioning;
namespace Ellatix.VulkanApi.Metal;

[StructLayout(LayoutKind.Explicit, Size = 56)]
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
public unsafe struct VkExportMetalTextureInfoEXT
{
    /// <summary>
    /// Is always <see cref="VkStructureType.ExportMetalTextureInfoEXT"/>.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    [NativeTypeName("const void *")]
    public void* Next;

    [FieldOffset(16)]
    public VkImage Image;

    [FieldOffset(24)]
    public VkImageView ImageView;

    [FieldOffset(32)]
    public VkBufferView BufferView;

    /// <summary>
    /// Aspect flag that selects which plane of a multi-planar image to export. None leaves it
    /// unset.
    /// </summary>
    [FieldOffset(40)]
    public VkImageAspectFlags Plane;

    /// <summary>
    /// The last slot covers bytes 48 to 55, which ends exactly at the declared size of 56.
    /// </summary>
    [FieldOffset(48)]
    [NativeTypeName("MTLTexture_id")]
    public nint MtlTexture;

    /// <summary>
    /// Zeros every handle and the texture id, sets Plane to None and writes the readonly tag.
    /// </summary>
    public VkExportMetalTextureInfoEXT()
    {
        Next = null;
        Image = default;
        ImageView = default;
        BufferView = default;
        Plane = VkImageAspectFlags.None;
        MtlTexture = 0;
        sType = VkStructureType.ExportMetalTextureInfoEXT;
    }
}
