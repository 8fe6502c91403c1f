/*
 * Mirrors the NV mesh-shader limits record in an 88-byte explicit layout for use in a pNext chain
 * during a properties query. It has fewer fields than the EXT form, with a single draw-task count
 * and combined task and mesh memory limits. The constructor fixes the tag and zeroes everything
 * else.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;
using Ellatix.ByteSizes;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing mesh shading properties that an implementation can support<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMeshShaderPropertiesNV">VkPhysicalDeviceMeshShaderPropertiesNV</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 88)]
public unsafe partial struct VkPhysicalDeviceMeshShaderPropertiesNV
{
    /// <summary>
    /// Set only by the constructor; a default-initialized copy carries a zero tag.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    [field: FieldOffset(16)] public int MaxDrawMeshTasksCount;

    [field: FieldOffset(20)] public int MaxTaskWorkGroupInvocations;

    /// <summary>
    /// A 12-byte uint3 spanning 24 to 35, so MaxTaskTotalMemorySize starts at 36.
    /// </summary>
    [field: FieldOffset(24)] public uint3 MaxTaskWorkGroupSize;

    [field: FieldOffset(36)] public int MaxTaskTotalMemorySize;

    [field: FieldOffset(40)] public int MaxTaskOutputCount;

    [field: FieldOffset(44)] public int MaxMeshWorkGroupInvocations;

    /// <summary>
    /// Spans 48 to 59, placing the mesh memory limit at 60.
    /// </summary>
    [field: FieldOffset(48)] public uint3 MaxMeshWorkGroupSize;

    [field: FieldOffset(60)] public int MaxMeshTotalMemorySize;

    [field: FieldOffset(64)] public int MaxMeshOutputVertices;

    [field: FieldOffset(68)] public int MaxMeshOutputPrimitives;

    [field: FieldOffset(72)] public int MaxMeshMultiviewViewCount;

    [field: FieldOffset(76)] public int MeshOutputPerVertexGranularity;

    /// <summary>
    /// Ends at byte 84; bytes 84 to 87 are trailing padding that brings the size to 88, a multiple
    /// of the 8-byte pointer alignment.
    /// </summary>
    [field: FieldOffset(80)] public int MeshOutputPerPrimitiveGranularity;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMeshShaderPropertiesNV"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMeshShaderPropertiesNV"/>.
    /// </summary>
    public VkPhysicalDeviceMeshShaderPropertiesNV()
    {
        // Every field starts at zero so nothing left uninitialized is read before a query fills
        // it.
        Next = null;
        MaxDrawMeshTasksCount = 0;
        MaxTaskWorkGroupInvocations = 0;
        MaxTaskWorkGroupSize = default;
        MaxTaskTotalMemorySize = 0;
        MaxTaskOutputCount = 0;
        MaxMeshWorkGroupInvocations = 0;
        MaxMeshWorkGroupSize = default;
        MaxMeshTotalMemorySize = 0;
        MaxMeshOutputVertices = 0;
        MaxMeshOutputPrimitives = 0;
        MaxMeshMultiviewViewCount = 0;
        MeshOutputPerVertexGranularity = 0;
        MeshOutputPerPrimitiveGranularity = 0;
        sType = VkStructureType.PhysicalDeviceMeshShaderPropertiesNV;
    }
}
