/*
 * Packs width, height and depth as three 4-byte ints into a 12-byte native record. The
 * three-argument constructor fills them in order; the parameterless one leaves all three at zero.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

// VkExtent3D
[StructLayout(LayoutKind.Explicit, Size = 12)]
public struct VkExtent3D
{
    [FieldOffset(0)]
    public int Width = default;

    [FieldOffset(4)]
    public int Height = default;

    [FieldOffset(8)]
    public int Depth = default;

    public VkExtent3D() { }

    public VkExtent3D(int width, int height, int depth)
    {
        this.Width = width;
        this.Height = height;
        this.Depth = depth;
    }
}
