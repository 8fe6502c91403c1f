/*
 * Lists which pipeline states are set by commands at record time instead of being baked in.
 * DynamicStateCount entries are read from DynamicStates.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkPipelineDynamicStateCreateInfo
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public VkPipelineDynamicStateCreateFlags Flags;
    /// <summary>
    /// The count packs against Flags at 20, so the pointer lands on the 8-byte offset 24 with no
    /// padding.
    /// </summary>
    [FieldOffset(20)] public int DynamicStateCount;
    [FieldOffset(24)] public unsafe VkDynamicState* DynamicStates;

    public VkPipelineDynamicStateCreateInfo()
    {
        sType = VkStructureType.PipelineDynamicStateCreateInfo;
    }
}
