/*
 * Binds memory at an offset to one object of a data-graph pipeline session, picked by bind point
 * and object index; 48 bytes with the type-and-next header first.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 48)]
public struct VkBindDataGraphPipelineSessionMemoryInfoARM
{
    [FieldOffset(0)] internal readonly VkStructureType sType;

    [FieldOffset(8)] public unsafe void* Next;

    [FieldOffset(16)] public VkDataGraphPipelineSessionARM Session;

    /// <summary>
    /// BindPoint and ObjectIndex share the 8-byte slot from 24 to 32, so the bind point occupies no
    /// more than 4 bytes.
    /// </summary>
    [FieldOffset(24)] public VkDataGraphPipelineSessionBindPointARM BindPoint;

    /// <summary>UInt32.</summary>
    [FieldOffset(28)] public int ObjectIndex;

    [FieldOffset(32)] public VkDeviceMemory Memory;

    [FieldOffset(40)] public ByteSize64 MemoryOffset;

    /// <summary>An empty default constructor that initializes the default values.</summary>
    public unsafe VkBindDataGraphPipelineSessionMemoryInfoARM()
    {
        Next = default(void*);
        Session = default(VkDataGraphPipelineSessionARM);
        // The default bind point is set explicitly here instead of being left to field zeroing.
        BindPoint = VkDataGraphPipelineSessionBindPointARM.TransientARM;
        ObjectIndex = 0;
        Memory = default(VkDeviceMemory);
        MemoryOffset = default(ByteSize64);
        sType = VkStructureType.BindDataGraphPipelineSessionMemoryInfoARM;
    }
}
