/*
 * Lists LibraryCount pipeline libraries, read from Libraries, to link into a pipeline. The count
 * at 16 is padded so the pointer sits at 24.
 */
using System.Runtime.InteropServices;
using Ellatix.Numerics;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkPipelineLibraryCreateInfoKHR
{
    [FieldOffset(0)] internal readonly VkStructureType sType;
    [FieldOffset(8)] public unsafe void* Next;
    [FieldOffset(16)] public int LibraryCount;
    [FieldOffset(24)] public unsafe VkPipeline* Libraries;

    public VkPipelineLibraryCreateInfoKHR()
    {
        sType = VkStructureType.PipelineLibraryCreateInfoKHR;
    }
}
