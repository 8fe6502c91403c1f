/*
 * Mirrors the Vulkan mesh-shader limits record in its EXT form as a 160-byte block with explicit
 * offsets, so a pointer to it can be linked into a pNext chain and a properties query can write
 * task-stage and mesh-stage limits and output preferences into it. The constructor stores the
 * structure-type tag and clears every other field, leaving Next null as the end of the chain.
 * Fields follow the 16-byte header back to back, and each three-component uint3 takes 12 bytes.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;
using Ellatix.Vulkan;
using Ellatix.ByteSizes;
using Ellatix.Strings;

namespace Ellatix.VulkanApi;

/// <summary>
/// Structure describing mesh shading properties that an implementation can support<br/>
/// See <a href="https://registry.khronos.org/vulkan/specs/latest/html/vkspec.html#VkPhysicalDeviceMeshShaderPropertiesEXT">VkPhysicalDeviceMeshShaderPropertiesEXT</a> for more details. 
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 160)]
public unsafe partial struct VkPhysicalDeviceMeshShaderPropertiesEXT
{
    /// <summary>
    /// Internal and readonly, so only the constructor assigns it;
    /// default(VkPhysicalDeviceMeshShaderPropertiesEXT) bypasses the constructor and leaves the tag
    /// zero instead of this type's value.
    /// </summary>
    [field: FieldOffset(0)] internal readonly VkStructureType sType;

    [field: FieldOffset(8)] public void* Next;

    [field: FieldOffset(16)] public int MaxTaskWorkGroupTotalCount;

    /// <summary>
    /// Three 32-bit components, one per dispatch dimension: offset 20 plus 12 bytes puts the next
    /// field at 32.
    /// </summary>
    [field: FieldOffset(20)] public uint3 MaxTaskWorkGroupCount;

    [field: FieldOffset(32)] public int MaxTaskWorkGroupInvocations;

    /// <summary>
    /// Same 12-byte width: 36 + 12 = 48, where the payload size limit begins.
    /// </summary>
    [field: FieldOffset(36)] public uint3 MaxTaskWorkGroupSize;

    [field: FieldOffset(48)] public int MaxTaskPayloadSize;

    [field: FieldOffset(52)] public int MaxTaskSharedMemorySize;

    [field: FieldOffset(56)] public int MaxTaskPayloadAndSharedMemorySize;

    [field: FieldOffset(60)] public int MaxMeshWorkGroupTotalCount;

    [field: FieldOffset(64)] public uint3 MaxMeshWorkGroupCount;

    [field: FieldOffset(76)] public int MaxMeshWorkGroupInvocations;

    /// <summary>
    /// Mesh group size spans 80 to 91, so the shared-memory limit starts at 92.
    /// </summary>
    [field: FieldOffset(80)] public uint3 MaxMeshWorkGroupSize;

    [field: FieldOffset(92)] public int MaxMeshSharedMemorySize;

    [field: FieldOffset(96)] public int MaxMeshPayloadAndSharedMemorySize;

    [field: FieldOffset(100)] public int MaxMeshOutputMemorySize;

    [field: FieldOffset(104)] public int MaxMeshPayloadAndOutputMemorySize;

    [field: FieldOffset(108)] public int MaxMeshOutputComponents;

    [field: FieldOffset(112)] public int MaxMeshOutputVertices;

    [field: FieldOffset(116)] public int MaxMeshOutputPrimitives;

    [field: FieldOffset(120)] public int MaxMeshOutputLayers;

    [field: FieldOffset(124)] public int MaxMeshMultiviewViewCount;

    [field: FieldOffset(128)] public int MeshOutputPerVertexGranularity;

    [field: FieldOffset(132)] public int MeshOutputPerPrimitiveGranularity;

    [field: FieldOffset(136)] public int MaxPreferredTaskWorkGroupInvocations;

    [field: FieldOffset(140)] public int MaxPreferredMeshWorkGroupInvocations;

    /// <summary>
    /// The four Bool32 preference flags fill bytes 144 to 159, so the last one ends exactly at the
    /// 160-byte size.
    /// </summary>
    [field: FieldOffset(144)] public Bool32 PrefersLocalInvocationVertexOutput;

    [field: FieldOffset(148)] public Bool32 PrefersLocalInvocationPrimitiveOutput;

    [field: FieldOffset(152)] public Bool32 PrefersCompactVertexOutput;

    [field: FieldOffset(156)] public Bool32 PrefersCompactPrimitiveOutput;

    /// <summary>
    /// Initialize <see cref="VkPhysicalDeviceMeshShaderPropertiesEXT"/> with fixed sType <see cref="VkStructureType.PhysicalDeviceMeshShaderPropertiesEXT"/>.
    /// </summary>
    public VkPhysicalDeviceMeshShaderPropertiesEXT()
    {
        // All limits and flags are reset before the tag is stored; a properties query overwrites
        // them, so these zeros only show up when the struct is read without one.
        Next = null;
        MaxTaskWorkGroupTotalCount = 0;
        MaxTaskWorkGroupCount = default;
        MaxTaskWorkGroupInvocations = 0;
        MaxTaskWorkGroupSize = default;
        MaxTaskPayloadSize = 0;
        MaxTaskSharedMemorySize = 0;
        MaxTaskPayloadAndSharedMemorySize = 0;
        MaxMeshWorkGroupTotalCount = 0;
        MaxMeshWorkGroupCount = default;
        MaxMeshWorkGroupInvocations = 0;
        MaxMeshWorkGroupSize = default;
        MaxMeshSharedMemorySize = 0;
        MaxMeshPayloadAndSharedMemorySize = 0;
        MaxMeshOutputMemorySize = 0;
        MaxMeshPayloadAndOutputMemorySize = 0;
        MaxMeshOutputComponents = 0;
        MaxMeshOutputVertices = 0;
        MaxMeshOutputPrimitives = 0;
        MaxMeshOutputLayers = 0;
        MaxMeshMultiviewViewCount = 0;
        MeshOutputPerVertexGranularity = 0;
        MeshOutputPerPrimitiveGranularity = 0;
        MaxPreferredTaskWorkGroupInvocations = 0;
        MaxPreferredMeshWorkGroupInvocations = 0;
        PrefersLocalInvocationVertexOutput = default;
        PrefersLocalInvocationPrimitiveOutput = default;
        PrefersCompactVertexOutput = default;
        PrefersCompactPrimitiveOutput = default;
        sType = VkStructureType.PhysicalDeviceMeshShaderPropertiesEXT;
    }
}
