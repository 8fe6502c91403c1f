using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure specifying input binding description.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = sizeof(ulong) * 4)]
public struct VkVertexInputBindingDescription2EXT
{
    /// <summary>
    /// Binding and Stride share slot 2, at offsets 16 and 20. InputRate and Divisor share slot 3,
    /// at offsets 24 and 28. The total is 32 bytes. The offset of Divisor depends on
    /// sizeof(VkVertexInputRate) being 4.
    /// </summary>
    [FieldOffset(0 * sizeof(ulong))] internal readonly VkStructureType sType;

    /// <summary>
    /// NULL or a pointer to an extension-specific structure.
    /// </summary>
    [FieldOffset(1 * sizeof(ulong))] public unsafe void* Next;

    /// <summary>
    /// Specifies the binding number that this structure describes.
    /// </summary>
    [FieldOffset(2 * sizeof(ulong))] public int Binding;

    /// <summary>
    /// Specifies the byte stride between consecutive elements within the buffer.
    /// </summary>
    [FieldOffset((2 * sizeof(ulong)) + sizeof(int))] public int Stride;

    /// <summary>
    /// Specifies whether vertex attribute addressing is a function of the vertex
    /// index or of the instance index.
    /// </summary>
    [FieldOffset(3 * sizeof(ulong))] public VkVertexInputRate InputRate;

    /// <summary>
    /// Specifies that the instance step rate is equal to <see cref="Divisor"/> times the instance step rate
    /// of the <see cref="VkVertexInputRate.Instance"/> divisor in vertex input binding divisor extension
    /// </summary>
    [FieldOffset((3 * sizeof(ulong)) + sizeof(VkVertexInputRate))] public int Divisor;

    /// <summary>
    /// Creates a new instance of the VkVertexInputBindingDescription2EXT struct.
    /// </summary>
    public unsafe VkVertexInputBindingDescription2EXT()
    {
        // Divisor starts at zero along with the other fields. The tag is set last, and only this
        // constructor sets it.
        Next = default;
        Binding = default;
        Stride = default;
        InputRate = default;
        Divisor = default;
        sType = VkStructureType.VertexInputBindingDescription2EXT;
    }
}
