namespace Valdetor.Rendering.VFX;

public partial class SdfLines
{
    // The two indirect draws Render writes into indirectDraws: the live range, and its wrapped
    // start.
    private ref VkDrawIndirectCommand idw0 => ref indirectDrawsMap.AsSpan<VkDrawIndirectCommand>()[0];
    private ref VkDrawIndirectCommand idw1 => ref indirectDrawsMap.AsSpan<VkDrawIndirectCommand>()[1];
}
