/*
 * Native 32-byte layout for the pipeline form of an indirect execution set. The constructor stamps
 * sType, and every public field starts at zero.
 */
using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

[StructLayout(LayoutKind.Explicit, Size = 32)]
public partial struct VkIndirectExecutionSetPipelineInfoEXT
{
    public unsafe VkIndirectExecutionSetPipelineInfoEXT()
    {
        // Trivial fields.
        this.Next = default;
        this.InitialPipeline = default;
        this.MaxPipelineCount = default;

        // Being readonly, sType can be assigned only in a constructor. A struct made with default,
        // or held in a new array, skips this constructor and keeps sType at zero.
        this.sType = VkStructureType.IndirectExecutionSetPipelineInfoEXT;
    }

    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    [FieldOffset(8)]
    public unsafe void* Next;

    [FieldOffset(16)]
    public VkPipeline InitialPipeline;

    /// <summary>
    /// A 4-byte count ends at 28, so bytes 28 to 31 are padding up to Size 32.
    /// </summary>
    [FieldOffset(24)]
    public int MaxPipelineCount;
}
