/*
 * Tagged create info for a surface on a display plane; the 4-byte flags at 16 are followed by four
 * bytes of padding so the 8-byte mode handle lands at 24.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 64)]
public partial struct VkDisplaySurfaceCreateInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDisplaySurfaceCreateFlagsKHR Flags;
    [FieldOffset(24)] public VkDisplayModeKHR DisplayMode;
    [FieldOffset(32)] public int PlaneIndex;
    [FieldOffset(36)] public int PlaneStackIndex;
    [FieldOffset(40)] public VkSurfaceTransformFlagsKHR Transform;
    [FieldOffset(44)] public float GlobalAlpha;
    [FieldOffset(48)] public VkDisplayPlaneAlphaFlagsKHR AlphaMode;
    /// <summary>
    /// The 8-byte extent ends at 60, and the size is rounded up to 64 for 8-byte alignment.
    /// </summary>
    [FieldOffset(52)] public VkExtent2D ImageExtent;

    public VkDisplaySurfaceCreateInfoKHR()
    {
        sType = VkStructureType.DisplaySurfaceCreateInfoKHR;
    }
}
