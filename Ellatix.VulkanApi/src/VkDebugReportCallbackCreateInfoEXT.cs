/*
 * Fixed 40-byte chain struct that registers a debug-report callback, with flags that select which
 * reports reach it.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkDebugReportCallbackCreateInfoEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DebugReportCallbackCreateInfoEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDebugReportFlagsEXT Flags = VkDebugReportFlagsEXT.None;
    [FieldOffset(24)] public PfnVkDebugReportCallbackEXT PfnCallback;
    /// <summary>
    /// Opaque pointer handed back to the callback; the struct neither reads nor owns what it points
    /// to.
    /// </summary>
    [FieldOffset(32)] public void* UserData;

    public VkDebugReportCallbackCreateInfoEXT() { }
}
