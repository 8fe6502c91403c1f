/*
 * Native 40-byte description for copying between device memory and an image over a region array
 * held elsewhere.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkCopyDeviceMemoryImageInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkImage Image;
    /// <summary>
    /// Bytes 28 to 31 are padding so the 8-byte Regions pointer aligns at 32.
    /// </summary>
    [FieldOffset(24)] public int RegionCount;
    [FieldOffset(32)] public unsafe VkDeviceMemoryImageCopyKHR* Regions;

    public VkCopyDeviceMemoryImageInfoKHR()
    {
        sType = VkStructureType.CopyDeviceMemoryImageInfoKHR;
    }
}
