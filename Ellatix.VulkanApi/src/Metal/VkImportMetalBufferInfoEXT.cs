/*
 * Next-chain entry that supplies an existing Metal buffer, held as a raw nint id, to be imported
 * into Vulkan memory. It takes 24 bytes: the header and one slot.
 */
using System.Runtime.Versioning;
namespace Ellatix.VulkanApi.Metal;

[StructLayout(LayoutKind.Explicit, Size = 24)]
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
public unsafe struct VkImportMetalBufferInfoEXT
{
    /// <summary>
    /// Is always <see cref="VkStructureType.ImportMetalBufferInfoEXT"/>.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    [NativeTypeName("const void *")]
    public void* Next;

    [FieldOffset(16)]
    [NativeTypeName("MTLBuffer_id")]
    public nint MtlBuffer;

    /// <summary>
    /// Zeros Next and the buffer id and sets the readonly tag that default would leave zero.
    /// </summary>
    public VkImportMetalBufferInfoEXT()
    {
        Next = null;
        MtlBuffer = 0;
        sType = VkStructureType.ImportMetalBufferInfoEXT;
    }
}
