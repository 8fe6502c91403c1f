/*
 * Stores width and height as two 4-byte ints in an 8-byte native record. The two-argument
 * constructor sets both; the empty one leaves zeros.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExtent2D
[StructLayout(LayoutKind.Explicit, Size = 8)]
public struct VkExtent2D
{
    [FieldOffset(0)]
    public int Width = default;

    [FieldOffset(4)]
    public int Height = default;

    public VkExtent2D() { }

    public VkExtent2D(int width, int height)
    {
        this.Width = width;
        this.Height = height;
    }
}
