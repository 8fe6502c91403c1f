/*
 * 8-byte pair of a float depth at 0 and an int stencil at 4.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct VkClearDepthStencilValue
{
    [FieldOffset(0)] public float Depth;
    [FieldOffset(4)] public int Stencil;
}
