namespace Ellatix.ImGuiApi;

public static unsafe class ImGuiViewportExtensions
{
	/// <summary>
	/// Center of the viewport.
	/// </summary>
	public static Ellatix.Numerics.float2 GetCenter(this ImGuiViewportPtr target)
	{
		// Position plus half the size; e.g. at (100, 50) with size (800, 600) the center is (500,
		// 350).
		var result = ImGui.PInvoke.ImGuiViewport_GetCenter((Ellatix.ImGuiApi.ImGuiViewport*)target);
		return result;
	}

	/// <summary>
	/// Center of the work area.
	/// </summary>
	public static Ellatix.Numerics.float2 GetWorkCenter(this ImGuiViewportPtr target)
	{
		var result = ImGui.PInvoke.ImGuiViewport_GetWorkCenter((Ellatix.ImGuiApi.ImGuiViewport*)target);
		return result;
	}
}
