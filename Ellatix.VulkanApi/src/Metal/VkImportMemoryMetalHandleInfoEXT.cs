/*
 * Next-chain entry for memory allocation that imports Metal memory. HandleType names the kind of
 * external handle, and Handle points at the Metal buffer object.
 */
using System.Runtime.Versioning;
namespace Ellatix.VulkanApi.Metal;

[StructLayout(LayoutKind.Explicit, Size = 32)]
[SupportedOSPlatform("macos")]
[SupportedOSPlatform("ios")]
public unsafe struct VkImportMemoryMetalHandleInfoEXT
{
    /// <summary>
    /// Is always <see cref="VkStructureType.ImportMemoryMetalHandleInfoEXT"/>.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    [NativeTypeName("const void *")]
    public void* Next;

    [FieldOffset(16)]
    public VkExternalMemoryHandleTypeFlags HandleType;

    /// <summary>
    /// This is a pointer to an id, so it is a void* defaulting to null, unlike the nint ids in the
    /// sibling structures.
    /// </summary>
    [FieldOffset(24)]
    [NativeTypeName("MTLBuffer_id *")]
    public void* Handle;

    /// <summary>
    /// Leaves HandleType as None and Handle as null, so both must be filled in before the structure
    /// is passed on.
    /// </summary>
    public VkImportMemoryMetalHandleInfoEXT()
    {
        Next = null;
        HandleType = VkExternalMemoryHandleTypeFlags.None;
        Handle = null;
        sType = VkStructureType.ImportMemoryMetalHandleInfoEXT;
    }
}
