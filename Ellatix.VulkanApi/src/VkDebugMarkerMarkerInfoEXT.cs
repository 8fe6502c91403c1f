/*
 * Fixed 40-byte chain struct naming a debug marker and giving its color.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkDebugMarkerMarkerInfoEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DebugMarkerMarkerInfoEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public byte* MarkerName;
    /// <summary>
    /// Four floats filling bytes 24–39, which is why the size is 40.
    /// </summary>
    [FieldOffset(24)] public float4 Color;

    public VkDebugMarkerMarkerInfoEXT() { }
}
