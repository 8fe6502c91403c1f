/*
 * 16-byte union; the 8-byte depth-stencil view overlays the first half of the colour view.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkClearValue
{
    [FieldOffset(0)] public VkClearColorValue Color;
    [FieldOffset(0)] public VkClearDepthStencilValue DepthStencil;
}
