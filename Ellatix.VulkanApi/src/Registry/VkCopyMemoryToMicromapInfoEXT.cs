/*
 * Native 40-byte description for copying from an address into a micromap, with a copy mode.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkCopyMemoryToMicromapInfoEXT
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkDeviceOrHostAddressConstKHR Src;
    [FieldOffset(24)] public VkMicromapEXT Dst;
    /// <summary>
    /// Bytes 36 to 39 are trailing padding.
    /// </summary>
    [FieldOffset(32)] public VkCopyMicromapModeEXT Mode;

    public VkCopyMemoryToMicromapInfoEXT()
    {
        sType = VkStructureType.CopyMemoryToMicromapInfoEXT;
    }
}
