/*
 * Token payload carrying the 12-byte push-constant range that an indirect command updates.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public partial struct VkIndirectCommandsPushConstantTokenEXT
{
    [FieldOffset(0)] public VkPushConstantRange UpdateRange;
}
