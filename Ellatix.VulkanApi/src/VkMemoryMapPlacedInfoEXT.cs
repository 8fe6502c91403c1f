/*
 * Native 24-byte layout carrying one untyped address pointer after the header. The constructor
 * starts it null and stamps sType.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 24)]
public partial struct VkMemoryMapPlacedInfoEXT
{
    public unsafe VkMemoryMapPlacedInfoEXT()
    {
        // Trivial fields.
        this.Next = default;
        this.PlacedAddress = default;

        this.sType = VkStructureType.MemoryMapPlacedInfoEXT;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public unsafe void* PlacedAddress;
}
