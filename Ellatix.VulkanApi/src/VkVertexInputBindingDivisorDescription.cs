using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// Two 4-byte fields at offsets 0 and 4 give 8 bytes in total. There is no tag, so default(T) and
/// new() give the same value.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 4 + 4)]
public struct VkVertexInputBindingDivisorDescription
{
    /// <summary>
    /// Binding that <see cref="Divisor"/> applies to.
    /// </summary>
    [FieldOffset(0)] public int Binding;

    /// <summary>
    /// How many instances must iterate over the same per-instance vertex buffer elements before advancing to the next element
    /// </summary>
    [FieldOffset(4)] public int Divisor;

    /// <summary>
    /// Creates a new instance of the VkVertexInputBindingDivisorDescription struct.
    /// </summary>
    public VkVertexInputBindingDivisorDescription()
    {
        // Divisor starts at zero, like every other field.
        Binding = default;
        Divisor = default;
    }
}
