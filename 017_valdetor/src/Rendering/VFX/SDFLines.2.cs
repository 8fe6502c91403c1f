namespace Valdetor.Rendering.VFX;

public partial class SdfLines
{
    // The two indirect draws Render writes into indirectDraws: the live range, and its wrapped
    // start.
    private VkDrawIndirectCommand idw0;
    private VkDrawIndirectCommand idw1;
}
