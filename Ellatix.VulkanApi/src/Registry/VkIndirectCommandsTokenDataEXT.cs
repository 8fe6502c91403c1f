/*
 * Overlays four payload pointers at offset 0, so only one is meaningful at a time. The token's
 * Type decides which one is read, and writing any one replaces the others.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct VkIndirectCommandsTokenDataEXT
{
    [FieldOffset(0)] public unsafe VkIndirectCommandsPushConstantTokenEXT* PushConstant;
    [FieldOffset(0)] public unsafe VkIndirectCommandsVertexBufferTokenEXT* VertexBuffer;
    [FieldOffset(0)] public unsafe VkIndirectCommandsIndexBufferTokenEXT* IndexBuffer;
    [FieldOffset(0)] public unsafe VkIndirectCommandsExecutionSetTokenEXT* ExecutionSet;
}
