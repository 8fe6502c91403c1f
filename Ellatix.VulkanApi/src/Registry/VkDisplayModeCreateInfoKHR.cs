/*
 * Tagged create info for a display mode: 4-byte flags at 16, then the 12-byte parameters at 20,
 * ending exactly at 32.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkDisplayModeCreateInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDisplayModeCreateFlagsKHR Flags;
    [FieldOffset(20)] public VkDisplayModeParametersKHR Parameters;

    /// <summary>
    /// Only this constructor sets the tag; default(...) or array elements leave it zero.
    /// </summary>
    public VkDisplayModeCreateInfoKHR()
    {
        sType = VkStructureType.DisplayModeCreateInfoKHR;
    }
}
