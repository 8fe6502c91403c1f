/*
 * Drives a native glyph-ranges builder. Characters, UTF-8 text or existing range lists are added
 * to its bit set, then BuildRanges writes the collected codepoints into a native vector. The
 * builder is reached only through the pointer, so all state lives on the native side between
 * calls.
 */
namespace Ellatix.ImGuiApi;

public static unsafe class ImFontGlyphRangesBuilderExtensions
{
	public static void Clear(this ImFontGlyphRangesBuilderPtr target)
	{
		ImGui.PInvoke.ImFontGlyphRangesBuilder_Clear((Ellatix.ImGuiApi.ImFontGlyphRangesBuilder*)target);
	}

	/// <summary>
	/// Get bit n in the array
	/// </summary>
	public static bool GetBit(this ImFontGlyphRangesBuilderPtr target, nuint n)
	{
		// n is a nuint bit index, so it cannot be negative.
		var result = ImGui.PInvoke.ImFontGlyphRangesBuilder_GetBit((Ellatix.ImGuiApi.ImFontGlyphRangesBuilder*)target, n);
		return (bool)result;
	}

	/// <summary>
	/// Set bit n in the array
	/// </summary>
	public static void SetBit(this ImFontGlyphRangesBuilderPtr target, nuint n)
	{
		ImGui.PInvoke.ImFontGlyphRangesBuilder_SetBit((Ellatix.ImGuiApi.ImFontGlyphRangesBuilder*)target, n);
	}

	/// <summary>
	/// Add character
	/// </summary>
	public static void AddChar(this ImFontGlyphRangesBuilderPtr target, uint c)
	{
		ImGui.PInvoke.ImFontGlyphRangesBuilder_AddChar((Ellatix.ImGuiApi.ImFontGlyphRangesBuilder*)target, c);
	}

	/// <summary>
	/// utf-8
	/// </summary>
	public static void AddText(this ImFontGlyphRangesBuilderPtr target, ImString text)
	{
		fixed (byte* textPtr = &text.GetPinnableReference())
		{
			// The text is passed as a start and end pair built from text.Length, so no terminator
			// is needed.
			ImGui.PInvoke.ImFontGlyphRangesBuilder_AddText((Ellatix.ImGuiApi.ImFontGlyphRangesBuilder*)target, textPtr, textPtr + text.Length);
		}
	}

	public static void AddRanges(this ImFontGlyphRangesBuilderPtr target, ReadOnlySpan<uint> ranges)
	{
		// Only the start pointer crosses, with no length, so the span must carry whatever end
		// marker the native range list uses. An empty span pins a null reference and passes a null
		// pointer.
		fixed (uint* rangesPtr = &ranges.GetPinnableReference())
		{
			ImGui.PInvoke.ImFontGlyphRangesBuilder_AddRanges((Ellatix.ImGuiApi.ImFontGlyphRangesBuilder*)target, rangesPtr);
		}
	}

	/// <summary>
	/// Output new ranges
	/// </summary>
	public static void BuildRanges(this ImFontGlyphRangesBuilderPtr target, out ImVector<uint> outRanges)
	{
		// outRanges is pinned so the native builder can write the vector straight into the
		// caller's variable.
		fixed (ImVector<uint>* outRangesPtr = &outRanges)
		{
			ImGui.PInvoke.ImFontGlyphRangesBuilder_BuildRanges((Ellatix.ImGuiApi.ImFontGlyphRangesBuilder*)target, outRangesPtr);
		}
	}
}
