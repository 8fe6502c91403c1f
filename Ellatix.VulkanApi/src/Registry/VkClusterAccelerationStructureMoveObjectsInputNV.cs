/*
 * Native-layout 32-byte struct with a type, a Bool32 overlap flag and a byte limit; new() sets
 * sType.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkClusterAccelerationStructureMoveObjectsInputNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkClusterAccelerationStructureTypeNV Type;
    /// <summary>
    /// Bool32 at 20 leaves MaxMovedBytes 8-byte aligned at 24.
    /// </summary>
    [FieldOffset(20)] public Bool32 NoMoveOverlap;
    [FieldOffset(24)] public ByteSize64 MaxMovedBytes;

    public VkClusterAccelerationStructureMoveObjectsInputNV()
    {
        sType = VkStructureType.ClusterAccelerationStructureMoveObjectsInputNV;
    }
}
