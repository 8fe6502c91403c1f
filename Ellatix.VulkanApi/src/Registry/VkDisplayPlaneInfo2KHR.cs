/*
 * Tagged plane query input: an 8-byte mode handle at 16 and a plane index at 24, with 28 rounded
 * up to 32.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkDisplayPlaneInfo2KHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDisplayModeKHR Mode;
    [FieldOffset(24)] public int PlaneIndex;

    public VkDisplayPlaneInfo2KHR()
    {
        sType = VkStructureType.DisplayPlaneInfo2KHR;
    }
}
