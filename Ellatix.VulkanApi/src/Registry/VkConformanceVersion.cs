/*
 * Four-byte version with one byte each for major, minor, subminor and patch, so each part ranges
 * from 0 to 255.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 4)]
public partial struct VkConformanceVersion
{
    [FieldOffset(0)] public byte Major;
    [FieldOffset(1)] public byte Minor;
    [FieldOffset(2)] public byte Subminor;
    [FieldOffset(3)] public byte Patch;
}
