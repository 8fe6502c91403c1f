/*
 * Declares a static-abstract accessor for an SdfLines renderer, and a main-pass extension whose
 * RenderMB records drawing with camera and shadow-receiver descriptor sets.
 */
using Ellatix.VulkanApi;
using Valdetor.Rendering.VFX;

namespace Valdetor
{
    public interface IDrawSdf
    {
        static abstract SdfLines SdfLinesRenderer { get; }

    }
}

namespace Valdetor.Rendering
{
    public interface IRenderMBuffer : IRenderMainPass
    {
        void RenderMB(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr);
    }
}
