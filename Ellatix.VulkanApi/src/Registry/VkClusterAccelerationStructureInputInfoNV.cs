/*
 * Native-layout 40-byte input description ending in an 8-byte union of pointers to per-operation
 * input structs; new() sets sType.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 40)]
public partial struct VkClusterAccelerationStructureInputInfoNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int MaxAccelerationStructureCount;
    [FieldOffset(20)] public VkBuildAccelerationStructureFlagsKHR Flags;
    /// <summary>
    /// OpType and OpMode sit at 24 and 28, 4 bytes each, before the 8-byte union at 32.
    /// </summary>
    [FieldOffset(24)] public VkClusterAccelerationStructureOpTypeNV OpType;
    [FieldOffset(28)] public VkClusterAccelerationStructureOpModeNV OpMode;
    [FieldOffset(32)] public VkClusterAccelerationStructureOpInputNV OpInput;

    public VkClusterAccelerationStructureInputInfoNV()
    {
        sType = VkStructureType.ClusterAccelerationStructureInputInfoNV;
    }
}
