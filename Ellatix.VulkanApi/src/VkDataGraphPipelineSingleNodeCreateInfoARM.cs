/*
 * Fixed 32-byte native layout describing one data-graph pipeline node by its type and the
 * connections it has.
 */
using System.Runtime.InteropServices;

using Ellatix.Numerics;

using static Ellatix.VulkanApi.VkStructureType;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkDataGraphPipelineSingleNodeCreateInfoARM {
    [FieldOffset(0)] internal readonly VkStructureType sType = DataGraphPipelineSingleNodeCreateInfoARM;
    /// <summary>
    /// Head of the extension chain; null when no further structs follow.
    /// </summary>
    [FieldOffset(8)] public void* Next;
    [FieldOffset(16)] public VkDataGraphPipelineNodeTypeARM NodeType;
    [FieldOffset(20)] public int ConnectionCount;
    /// <summary>
    /// Points to ConnectionCount consecutive connection structs; the int at 20 fills the slot, so
    /// no padding precedes this pointer.
    /// </summary>
    [FieldOffset(24)] public VkDataGraphPipelineSingleNodeConnectionARM* Connections;

    /// <summary>
    /// Only this constructor runs the sType initializer; default(T), array elements and stackalloc
    /// memory leave sType zero.
    /// </summary>
    public VkDataGraphPipelineSingleNodeCreateInfoARM() { }
}
