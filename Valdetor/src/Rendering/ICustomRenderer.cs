using Ellatix.VulkanApi;
using Valdetor.Rendering.Shadows;

namespace Valdetor.Rendering;

/// <summary>
/// This renderer renders some geometry onto main pass (color, depth buffers)
/// </summary>
public interface IRenderMainPass
{
	/// <summary>
	/// Optional hook with an empty default, so implementers override it only when they need work
	/// before the main pass.
	/// </summary>
	void OnPreRenderMain(CommandBuffer cmd, IDscSet dsCamera) { }
	void RenderMain(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr);
}

/// <summary>
/// Contract for renderers that write into the G-buffer; RenderGBHl draws the highlighted variant of
/// the same geometry.
/// </summary>
public interface IRenderGBuffer
{
	void OnPreRenderGB(CommandBuffer cmd, IDscSet dsCamera) { }
	void RenderGB(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr);
	void RenderGBHl(CommandBuffer cmd, IDscSet dsCamera, IDscSet dsShadowRcvr);
}

/// <summary>
/// The thing that can render sun shadow depth map
/// </summary>
public interface ICastSunShadow
{
	void OnPreRenderShadow(CommandBuffer cmd, IDscSet dsCamera) { }

	void RenderShadow(CommandBuffer cmd, ShadowMap map);
}
