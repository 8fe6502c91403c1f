/*
 * Token payload naming the vertex binding unit that an indirect vertex-buffer command binds.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
public partial struct VkIndirectCommandsVertexBufferTokenEXT
{
    [FieldOffset(0)] public int VertexBindingUnit;
}
