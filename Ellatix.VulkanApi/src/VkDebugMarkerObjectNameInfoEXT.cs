/*
 * Fixed 40-byte chain struct that attaches a name string to an object handle of the given
 * debug-report type.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkDebugMarkerObjectNameInfoEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DebugMarkerObjectNameInfoEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDebugReportObjectTypeEXT ObjectType = VkDebugReportObjectTypeEXT.UnknownEXT;
    /// <summary>
    /// Native handle stored as nint; bytes 20–23 before it are padding after the 4-byte ObjectType.
    /// </summary>
    [FieldOffset(24)] public nint Object;
    [FieldOffset(32)] public byte* ObjectName;

    public VkDebugMarkerObjectNameInfoEXT() { }
}
