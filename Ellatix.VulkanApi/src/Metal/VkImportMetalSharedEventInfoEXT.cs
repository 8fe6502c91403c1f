/*
 * Next-chain entry that imports a Metal shared event, held as a raw nint id, into a Vulkan
 * semaphore or event being created.
 */
using System.Runtime.Versioning;
namespace Ellatix.VulkanApi.Metal;

[StructLayout(LayoutKind.Explicit, Size = 24)]
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
public unsafe struct VkImportMetalSharedEventInfoEXT
{
    /// <summary>
    /// Is always <see cref="VkStructureType.ImportMetalSharedEventInfoEXT"/>.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    [NativeTypeName("const void *")]
    public void* Next;

    [FieldOffset(16)]
    [NativeTypeName("MTLSharedEvent_id")]
    public nint MtlSharedEvent;

    /// <summary>
    /// Zeros Next and the event id and writes the readonly tag, which default(...) would leave
    /// zero.
    /// </summary>
    public VkImportMetalSharedEventInfoEXT()
    {
        Next = null;
        MtlSharedEvent = 0;
        sType = VkStructureType.ImportMetalSharedEventInfoEXT;
    }
}
