/*
 * 16-byte union: a float4 and two four-int arrays overlay the same bytes, so writing one
 * overwrites the others.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkClearColorValue
{
    [FieldOffset(0)] public float4 Float32;
    [FieldOffset(0)] public unsafe fixed int Int32[4];
    [FieldOffset(0)] public unsafe fixed int Uint32[4];
}
