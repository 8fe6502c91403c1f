/*
 * Wraps a native text filter held by ref in managed memory. Every call pins the struct with fixed
 * so that its address stays valid while the native code reads or edits it. Draw renders the input
 * and rebuilds the filter, and PassFilter then tests lines against it.
 */
namespace Ellatix.ImGuiApi;

/// <summary>
/// Helper: Parse and apply text filters. In format "aaaaa[,bbbb][,ccccc]"
/// </summary>
public static unsafe class ImGuiTextFilterExtensions
{
	/// <summary>
	/// Helper calling InputText+Build
	/// </summary>
	public static bool Draw(this ref ImGuiTextFilter target, [System.ComponentModel.DefaultValue("Filter (inc,-exc)")] ImString label = default, float width = 0.0f)
	{
		// An unset label is replaced with the same default that the DefaultValue attribute
		// advertises, since a literal cannot serve as a real default for ImString.
		if (label.IsUnset)
		{
			label = (ImString)"Filter (inc,-exc)"u8;
		}

		// Both the label bytes and the filter struct are pinned for the native call, which may
		// write into the filter.
		fixed (byte* labelPtr = &label.GetPinnableReference())
		fixed (ImGuiTextFilter* targetPtr = &target)
		{
			var result = ImGui.PInvoke.ImGuiTextFilter_Draw(targetPtr, labelPtr, width);
			return (bool)result;
		}
	}

	/// <summary>
	/// Return true if line matches the filter.
	/// </summary>
	public static bool PassFilter(this ref ImGuiTextFilter target, ImString text)
	{
		fixed (byte* textPtr = &text.GetPinnableReference())
		fixed (ImGuiTextFilter* targetPtr = &target)
		{
			// The line is passed as a start and end byte range.
			var result = ImGui.PInvoke.ImGuiTextFilter_PassFilter(targetPtr, textPtr, textPtr + text.Length);
			return (bool)result;
		}
	}

	public static void Build(this ref ImGuiTextFilter target)
	{
		fixed (ImGuiTextFilter* targetPtr = &target)
		{
			// Build has no arguments besides the filter, so it works from the text already stored
			// in the struct.
			ImGui.PInvoke.ImGuiTextFilter_Build(targetPtr);
		}
	}

	public static void Clear(this ref ImGuiTextFilter target)
	{
		fixed (ImGuiTextFilter* targetPtr = &target)
		{
			ImGui.PInvoke.ImGuiTextFilter_Clear(targetPtr);
		}
	}

	public static bool IsActive(this ref ImGuiTextFilter target)
	{
		fixed (ImGuiTextFilter* targetPtr = &target)
		{
			var result = ImGui.PInvoke.ImGuiTextFilter_IsActive(targetPtr);
			return (bool)result;
		}
	}
}
