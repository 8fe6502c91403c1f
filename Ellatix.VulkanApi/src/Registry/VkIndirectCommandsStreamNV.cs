/*
 * One NV indirect input stream: a buffer plus the 64-bit byte offset where its data starts.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkIndirectCommandsStreamNV
{
    [FieldOffset(0)] public VkBuffer Buffer;
    [FieldOffset(8)] public ByteSize64 Offset;
}
