using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying vertex input attribute description.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 4)]
public struct VkVertexInputAttributeDescription2EXT
{
    /// <summary>
    /// The struct packs two fields into each of slots 2 and 3: Location and Binding at offsets 16
    /// and 20, then Format and Offset at offsets 24 and 28. This gives a total of 32 bytes, with no
    /// padding after Next.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// Specifies the shader binding location number for this attribute.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public int Location;

    /// <summary>
    /// Specifies the binding number which this attribute takes its data from
    /// </summary>
    [FieldOffset((2 * sizeof(ulong)) + sizeof(int))] public int Binding;

    /// <summary>
    /// Specifies the size and format of the vertex attribute data.
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public VkFormat Format;

    /// <summary>
    /// Specifies a byte offset of this attribute relative to the start of an element in the vertex input binding.
    /// </summary>
    [FieldOffset((3 * sizeof(ulong)) + sizeof(VkFormat))] public int Offset;

    /// <summary>
    /// Creates a new instance of the VkVertexInputAttributeDescription2EXT struct.
    /// </summary>
    public unsafe VkVertexInputAttributeDescription2EXT()
    {
        // The sType tag is assigned last, after all the other fields have been cleared. A value
        // made with default(T) would skip this step and leave the tag at zero.
        Next = default;
        Location = default;
        Binding = default;
        Format = default;
        Offset = default;
        sType = VkStructureType.VertexInputAttributeDescription2EXT;
    }
}
