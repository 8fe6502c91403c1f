using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// The three 4-byte fields sit at offsets 0, 4 and 8, with no padding, for 12 bytes in total.
/// Because there is no structure tag, a default value and a constructed value are the same.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4 + 4 + 4)]
public struct VkVertexInputBindingDescription
{
    /// <summary>
    /// The buffer binding number that this entry defines
    /// </summary>
    [FieldOffset(0)] public int Binding;

    /// <summary>
    /// The byte stride between consecutive elements within the buffer
    /// </summary>
    [FieldOffset(4)] public ByteSize32 Stride;

    /// <summary>
    /// How to move between data elements for the provided binding
    /// </summary>
    [FieldOffset(8)] public VkVertexInputRate InputRate;

    /// <summary>
    /// Creates a new instance of the VkVertexInputBindingDescription struct.
    /// </summary>
    public VkVertexInputBindingDescription()
    {
        // Stride starts at zero, and InputRate starts at the enum's zero value.
        Binding = default;
        Stride = default;
        InputRate = default;
    }
}
