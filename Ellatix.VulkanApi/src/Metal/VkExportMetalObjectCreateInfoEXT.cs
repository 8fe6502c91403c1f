/*
 * Byte-exact 24-byte mirror of the Vulkan create-info extension that requests Metal objects be
 * exportable. It is linked into another create-info's Next chain, and its offsets assume 8-byte
 * pointers.
 */
using System.Runtime.Versioning;
namespace Ellatix.VulkanApi.Metal;

[StructLayout(LayoutKind.Explicit, Size = 24)]
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
public unsafe struct VkExportMetalObjectCreateInfoEXT
{
    /// <summary>
    /// Is always <see cref="VkStructureType.ExportMetalObjectCreateInfoEXT"/>.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    [NativeTypeName("const void *")]
    public void* Next;

    [FieldOffset(16)]
    public VkExportMetalObjectTypeFlagsEXT ExportObjectType;

    /// <summary>
    /// Only this constructor sets the readonly sType. A default(...) value skips it and leaves the
    /// tag zero, so build instances with new().
    /// </summary>
    public VkExportMetalObjectCreateInfoEXT()
    {
        Next = null;
        ExportObjectType = VkExportMetalObjectTypeFlagsEXT.None;
        sType = VkStructureType.ExportMetalObjectCreateInfoEXT;
    }
}
