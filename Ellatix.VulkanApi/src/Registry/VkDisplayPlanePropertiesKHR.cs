/*
 * An 8-byte display handle and a stack index at 8, padded from 12 to 16 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkDisplayPlanePropertiesKHR
{
    [FieldOffset(0)] public VkDisplayKHR CurrentDisplay;
    [FieldOffset(8)] public int CurrentStackIndex;
}
