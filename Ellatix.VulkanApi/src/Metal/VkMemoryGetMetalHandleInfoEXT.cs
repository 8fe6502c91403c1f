/*
 * Input to the query that fetches a Metal handle for a device memory object. Memory names the
 * allocation, and HandleType names the kind of handle wanted.
 */
using System.Runtime.Versioning;
namespace Ellatix.VulkanApi.Metal;

[StructLayout(LayoutKind.Explicit, Size = 32)]
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
public unsafe struct VkMemoryGetMetalHandleInfoEXT
{
    /// <summary>
    /// Is always <see cref="VkStructureType.MemoryGetMetalHandleInfoEXT"/>.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    [NativeTypeName("const void *")]
    public void* Next;

    [FieldOffset(16)]
    public VkDeviceMemory Memory;

    [FieldOffset(24)]
    public VkExternalMemoryHandleTypeFlags HandleType;

    /// <summary>
    /// this.Memory is the same field as Memory. The constructor zeros the handle and the flags,
    /// then sets the readonly tag that default would skip.
    /// </summary>
    public VkMemoryGetMetalHandleInfoEXT()
    {
        Next = null;
        this.Memory = default;
        HandleType = VkExternalMemoryHandleTypeFlags.None;
        sType = VkStructureType.MemoryGetMetalHandleInfoEXT;
    }
}
