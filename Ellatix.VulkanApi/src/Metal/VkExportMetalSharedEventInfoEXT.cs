/*
 * Export-chain entry that names a Vulkan semaphore or event and receives the matching Metal shared
 * event as a raw id. It takes 40 bytes: a 16-byte header and three 8-byte slots.
 */
using System.Runtime.Versioning;
namespace Ellatix.VulkanApi.Metal;

[StructLayout(LayoutKind.Explicit, Size = 40)]
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
public unsafe struct VkExportMetalSharedEventInfoEXT
{
    /// <summary>
    /// Is always <see cref="VkStructureType.ExportMetalSharedEventInfoEXT"/>.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    [NativeTypeName("const void *")]
    public void* Next;

    [FieldOffset(16)]
    public VkSemaphore Semaphore;

    [FieldOffset(24)]
    public VkEvent Event;

    /// <summary>
    /// The Objective-C id is stored as a plain nint, not a managed reference, and the constructor
    /// starts it at zero.
    /// </summary>
    [FieldOffset(32)]
    [NativeTypeName("MTLSharedEvent_id")]
    public nint MtlSharedEvent;

    /// <summary>
    /// Clears both Vulkan handles and the Metal id, then sets the readonly tag that default(...)
    /// would leave zero.
    /// </summary>
    public VkExportMetalSharedEventInfoEXT()
    {
        Next = null;
        Semaphore = default;
        Event = default;
        MtlSharedEvent = 0;
        sType = VkStructureType.ExportMetalSharedEventInfoEXT;
    }
}
