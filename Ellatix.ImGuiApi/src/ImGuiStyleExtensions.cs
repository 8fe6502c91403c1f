namespace Ellatix.ImGuiApi;

public static unsafe class ImGuiStyleExtensions
{
	/// <summary>
	/// Rescale all spacing/padding/thickness values based on a factor.
	/// </summary>
	public static void ScaleAllSizes(this ImGuiStylePtr target, float scaleFactor)
	{
		// Applied again, this multiplies: scaling by 2 twice gives 4 times the sizes.
		ImGui.PInvoke.ImGuiStyle_ScaleAllSizes((Ellatix.ImGuiApi.ImGuiStyle*)target, scaleFactor);
	}
}
