/*
 * Native-layout 48-byte triangle-cluster input: a vertex format then seven ints; new() sets sType.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public partial struct VkClusterAccelerationStructureTriangleClusterInputNV
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkFormat VertexFormat;
    /// <summary>
    /// VertexFormat takes 4 bytes, so the seven ints run in 4-byte steps from 20 to 44, filling the
    /// struct to 48.
    /// </summary>
    [FieldOffset(20)] public int MaxGeometryIndexValue;
    [FieldOffset(24)] public int MaxClusterUniqueGeometryCount;
    [FieldOffset(28)] public int MaxClusterTriangleCount;
    [FieldOffset(32)] public int MaxClusterVertexCount;
    [FieldOffset(36)] public int MaxTotalTriangleCount;
    [FieldOffset(40)] public int MaxTotalVertexCount;
    [FieldOffset(44)] public int MinPositionTruncateBitCount;

    public VkClusterAccelerationStructureTriangleClusterInputNV()
    {
        sType = VkStructureType.ClusterAccelerationStructureTriangleClusterInputNV;
    }
}
