/*
 * Fixed 40-byte chain struct carrying a label name and a four-float color, the same layout as
 * VkDebugMarkerMarkerInfoEXT apart from sType.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkDebugUtilsLabelEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DebugUtilsLabelEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public byte* LabelName;
    [FieldOffset(24)] public float4 Color;

    public VkDebugUtilsLabelEXT() { }
}
