/*
 * Fixed 56-byte chain struct that attaches a tag to an object handle; the tag is identified by
 * TagName and is TagSize bytes read from Tag.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe struct VkDebugMarkerObjectTagInfoEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DebugMarkerObjectTagInfoEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDebugReportObjectTypeEXT ObjectType = VkDebugReportObjectTypeEXT.UnknownEXT;
    [FieldOffset(24)] public nint Object;
    [FieldOffset(32)] public nint TagName;
    /// <summary>
    /// Byte count of the Tag buffer as a native-size unsigned value.
    /// </summary>
    [FieldOffset(40)] public nuint TagSize;
    [FieldOffset(48)] public void* Tag;

    public VkDebugMarkerObjectTagInfoEXT() { }
}
