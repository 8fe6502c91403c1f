/*
 * Points at an image view create-info rather than embedding it, so the pointee must stay alive and
 * fixed while the native call reads it; the size rounds 28 up to 32.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkImageDescriptorInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public unsafe VkImageViewCreateInfo* View;
    [FieldOffset(24)] public VkImageLayout Layout;

    public VkImageDescriptorInfoEXT()
    {
        sType = VkStructureType.ImageDescriptorInfoEXT;
    }
}
