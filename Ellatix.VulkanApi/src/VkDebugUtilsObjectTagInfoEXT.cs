/*
 * Fixed 56-byte chain struct attaching TagSize bytes from Tag, under the numeric TagName, to an
 * object handle; it has the same shape as the debug-marker tag info but is typed by VkObjectType.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 56)]
public unsafe struct VkDebugUtilsObjectTagInfoEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DebugUtilsObjectTagInfoEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkObjectType ObjectType = VkObjectType.Unknown;
    [FieldOffset(24)] public nint ObjectHandle;
    [FieldOffset(32)] public nint TagName;
    [FieldOffset(40)] public nuint TagSize;
    [FieldOffset(48)] public void* Tag;

    public VkDebugUtilsObjectTagInfoEXT() { }
}
