using System.Runtime.InteropServices;

namespace Ellatix.VulkanApi;

/// <summary>
/// <para>Structure describing supported coverage reduction mode and sample count combination.</para>
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 32)]
public unsafe struct VkFramebufferMixedSamplesCombinationNV
{
    /// <summary>
    /// The tag sits at offset 0 and is set only by the constructor; a record made with default
    /// skips the constructor and carries a zero tag.
    /// </summary>
    [FieldOffset(0)]
    internal readonly VkStructureType sType;

    /// <summary>Unofficial translation of `pnext`: Next</summary>
    [FieldOffset(8)] public void* Next;
    /// <summary>
    /// The four 4-byte fields fill offsets 16 to 31, so the record ends exactly at its declared 32
    /// bytes.
    /// </summary>
    [FieldOffset(16)] public VkCoverageReductionModeNV CoverageReductionMode;
    [FieldOffset(20)] public VkSampleCountFlags RasterizationSamples;
    [FieldOffset(24)] public VkSampleCountFlags DepthStencilSamples;
    [FieldOffset(28)] public VkSampleCountFlags ColorSamples;

    public VkFramebufferMixedSamplesCombinationNV()
    {
        sType = VkStructureType.FramebufferMixedSamplesCombinationNV;
    }
}
