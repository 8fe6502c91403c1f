/*
 * Fixed 40-byte chain struct naming an object handle of a given VkObjectType; it is also the
 * element type of the Objects array in VkDebugUtilsMessengerCallbackDataEXT.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public unsafe struct VkDebugUtilsObjectNameInfoEXT {
    [FieldOffset(0)] internal readonly VkStructureType sType = DebugUtilsObjectNameInfoEXT;
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkObjectType ObjectType = VkObjectType.Unknown;
    [FieldOffset(24)] public nint ObjectHandle;
    [FieldOffset(32)] public byte* ObjectName;

    public VkDebugUtilsObjectNameInfoEXT() { }
}
