/*
 * Fixed 96-byte struct describing one debug message: identifier name and number, message text, and
 * three arrays of queue labels, command-buffer labels and object names.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 96)]
public unsafe struct VkDebugUtilsMessengerCallbackDataEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DebugUtilsMessengerCallbackDataEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkFlags Flags;
    [FieldOffset(24)] public byte* MessageIdName;
    [FieldOffset(32)] public int MessageIdNumber;
    [FieldOffset(40)] public byte* Message;
    /// <summary>
    /// Each count is an int followed by 4 padding bytes, so its array pointer lands on the next
    /// 8-byte boundary.
    /// </summary>
    [FieldOffset(48)] public int QueueLabelCount;
    [FieldOffset(56)] public VkDebugUtilsLabelEXT* QueueLabels;
    [FieldOffset(64)] public int CmdBufLabelCount;
    [FieldOffset(72)] public VkDebugUtilsLabelEXT* CmdBufLabels;
    [FieldOffset(80)] public int ObjectCount;
    [FieldOffset(88)] public VkDebugUtilsObjectNameInfoEXT* Objects;

    public VkDebugUtilsMessengerCallbackDataEXT() { }
}
