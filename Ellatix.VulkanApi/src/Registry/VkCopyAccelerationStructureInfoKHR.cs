/*
 * Native 40-byte description for copying one acceleration structure to another with a copy mode.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkCopyAccelerationStructureInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkAccelerationStructureKHR Src;
    [FieldOffset(24)] public VkAccelerationStructureKHR Dst;
    /// <summary>
    /// Mode at 32 leaves bytes 36 to 39 as padding up to the 40-byte size.
    /// </summary>
    [FieldOffset(32)] public VkCopyAccelerationStructureModeKHR Mode;

    public VkCopyAccelerationStructureInfoKHR()
    {
        sType = VkStructureType.CopyAccelerationStructureInfoKHR;
    }
}
