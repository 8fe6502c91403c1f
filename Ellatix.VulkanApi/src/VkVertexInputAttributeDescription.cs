using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The layout uses explicit offsets of 0, 4, 8 and 12. The declared size adds up to 16 bytes, which
/// matches four 4-byte fields with no padding. This struct has no sType or Next, so default(T)
/// gives the same bytes as the constructor.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 8 + 4 + 4)]
public struct VkVertexInputAttributeDescription
{
    /// <summary>
    /// Integer location of attribute in shader.
    /// </summary>
    [FieldOffset(0)] public int Location;

    /// <summary>
    /// Binding number of the vertex buffer from where data is fetched.
    /// </summary>
    [FieldOffset(4)] public int Binding;

    /// <summary>
    /// Format of the vertex attribute data.
    /// </summary>
    [FieldOffset(8)] public VkFormat Format;

    /// <summary>
    /// Relative offset within the binding.
    /// </summary>
    [FieldOffset(12)] public ByteSize32 Offset;

    /// <summary>
    /// Creates a new instance of the VkVertexInputAttributeDescription struct.
    /// </summary>
    public VkVertexInputAttributeDescription()
    {
        // Every field starts at zero, so Format holds the enum's zero value until the caller sets
        // it.
        Location = default;
        Binding = default;
        Format = default;
        Offset = default;
    }
}
