/*
 * Tags a present ID with a latency marker. The pointer-sized ID sits at byte 16 and the marker at
 * 24, for 32 bytes in all.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkSetLatencyMarkerInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public nint PresentID;
    [FieldOffset(24)] public VkLatencyMarkerNV Marker;

    public VkSetLatencyMarkerInfoNV()
    {
        sType = VkStructureType.SetLatencyMarkerInfoNV;
    }
}
