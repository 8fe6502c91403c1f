/*
 * Output structure whose Next is a writable void*. After a properties query, MemoryTypeBits holds
 * the memory types that can import the given Metal handle.
 */
using System.Runtime.Versioning;
namespace Ellatix.VulkanApi.Metal;

[StructLayout(LayoutKind.Explicit, Size = 24)]
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
public unsafe struct VkMemoryMetalHandlePropertiesEXT
{
    /// <summary>
    /// Is always <see cref="VkStructureType.MemoryMetalHandlePropertiesEXT"/>.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    [NativeTypeName("void *")]
    public void* Next;

    /// <summary>
    /// Bit i set means memory type index i is allowed; for example, 0b101 allows types 0 and 2.
    /// </summary>
    [FieldOffset(16)]
    public int MemoryTypeBits;

    /// <summary>
    /// Starts the mask at zero, meaning no type, until the query fills it.
    /// </summary>
    public VkMemoryMetalHandlePropertiesEXT()
    {
        Next = null;
        MemoryTypeBits = 0;
        sType = VkStructureType.MemoryMetalHandlePropertiesEXT;
    }
}
