/*
 * Header-only struct made of sType and Next, so any data it carries comes through the Next chain.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 16)]
public partial struct VkPipelineCreateInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;

    public VkPipelineCreateInfoKHR()
    {
        sType = VkStructureType.PipelineCreateInfoKHR;
    }
}
