/*
 * One sample position stored as two floats, X at byte 0 and Y at byte 4.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 8)]
public partial struct VkSampleLocationEXT
{
    [FieldOffset(0)] public float X;
    [FieldOffset(4)] public float Y;
}
