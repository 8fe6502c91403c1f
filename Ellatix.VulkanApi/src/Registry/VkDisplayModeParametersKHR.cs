/*
 * Mode parameters: an 8-byte visible extent at 0 and a refresh rate at 8, 12 bytes in total.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 12)]
public partial struct VkDisplayModeParametersKHR
{
    [FieldOffset(0)] public VkExtent2D VisibleRegion;
    [FieldOffset(8)] public int RefreshRate;
}
