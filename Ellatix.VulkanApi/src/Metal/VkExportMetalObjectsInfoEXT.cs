/*
 * Head structure for exporting Metal objects. It holds only its type tag and a writable Next
 * pointer through which the chained export structures are reached.
 */
using System.Runtime.Versioning;
namespace Ellatix.VulkanApi.Metal;

[StructLayout(LayoutKind.Explicit, Size = 16)]
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
public unsafe struct VkExportMetalObjectsInfoEXT
{
    /// <summary>
    /// Is always <see cref="VkStructureType.ExportMetalObjectsInfoEXT"/>.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    [NativeTypeName("void *")]
    public void* Next;

    /// <summary>
    /// Sets the readonly type tag, which a default value would leave at zero.
    /// </summary>
    public VkExportMetalObjectsInfoEXT()
    {
        Next = null;
        sType = VkStructureType.ExportMetalObjectsInfoEXT;
    }
}
