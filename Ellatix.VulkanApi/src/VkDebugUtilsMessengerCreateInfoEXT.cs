/*
 * Fixed 48-byte chain struct that sets up a debug messenger: which severities and message types to
 * deliver, the callback, and a user pointer passed back to it.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public unsafe struct VkDebugUtilsMessengerCreateInfoEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DebugUtilsMessengerCreateInfoEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkFlags Flags;
    /// <summary>
    /// Both filter masks default to None, so a caller must set them, or no severity or type is
    /// selected.
    /// </summary>
    [FieldOffset(20)] public VkDebugUtilsMessageSeverityFlagsEXT MessageSeverity = VkDebugUtilsMessageSeverityFlagsEXT.None;
    [FieldOffset(24)] public VkDebugUtilsMessageTypeFlagsEXT MessageType = VkDebugUtilsMessageTypeFlagsEXT.None;
    [FieldOffset(32)] public PfnVkDebugUtilsMessengerCallbackEXT PfnUserCallback;
    [FieldOffset(40)] public void* UserData;

    public VkDebugUtilsMessengerCreateInfoEXT() { }
}
