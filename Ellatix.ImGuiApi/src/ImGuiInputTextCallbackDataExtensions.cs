/*
 * Edits the text buffer of an input-text callback through the native callback-data object.
 * Positions and counts are byte offsets into the UTF-8 buffer, not character counts.
 */
namespace Ellatix.ImGuiApi;

public static unsafe class ImGuiInputTextCallbackDataExtensions
{
	public static void DeleteChars(this ImGuiInputTextCallbackDataPtr target, int pos, int bytesCount)
	{
		// bytesCount counts bytes, so deleting one multibyte character needs its full encoded
		// length.
		ImGui.PInvoke.ImGuiInputTextCallbackData_DeleteChars((Ellatix.ImGuiApi.ImGuiInputTextCallbackData*)target, pos, bytesCount);
	}

	public static void InsertChars(this ImGuiInputTextCallbackDataPtr target, int pos, ImString text)
	{
		fixed (byte* textPtr = &text.GetPinnableReference())
		{
			// The inserted length is taken from text.Length in bytes through the end pointer, so
			// the native side does not need a terminator.
			ImGui.PInvoke.ImGuiInputTextCallbackData_InsertChars((Ellatix.ImGuiApi.ImGuiInputTextCallbackData*)target, pos, textPtr, textPtr + text.Length);
		}
	}

	public static void SelectAll(this ImGuiInputTextCallbackDataPtr target)
	{
		ImGui.PInvoke.ImGuiInputTextCallbackData_SelectAll((Ellatix.ImGuiApi.ImGuiInputTextCallbackData*)target);
	}

	/// <summary>
	/// Clear selection
	/// </summary>
	public static void ClearSelection(this ImGuiInputTextCallbackDataPtr target)
	{
		ImGui.PInvoke.ImGuiInputTextCallbackData_ClearSelection((Ellatix.ImGuiApi.ImGuiInputTextCallbackData*)target);
	}

	public static bool HasSelection(this ImGuiInputTextCallbackDataPtr target)
	{
		var result = ImGui.PInvoke.ImGuiInputTextCallbackData_HasSelection((Ellatix.ImGuiApi.ImGuiInputTextCallbackData*)target);
		return (bool)result;
	}
}
