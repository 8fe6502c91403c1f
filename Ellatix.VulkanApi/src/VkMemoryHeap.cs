/*
 * Plain 16-byte layout with no sType or Next, holding an 8-byte Size at 0 and flags at 8.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkMemoryHeap
{
    public VkMemoryHeap()
    {
        this.Size = default;
        this.Flags = default;
    }

    [FieldOffset(0)]
    public ByteSize64 Size;

    [FieldOffset(8)]
    public VkMemoryHeapFlags Flags;
}
