/*
 * Thin wrappers over a baked font: each method casts the ImFontBakedPtr to the native ImFontBaked
 * pointer, passes the codepoint c through unchanged, and converts the native result back to a
 * glyph pointer, float or bool.
 */
namespace Ellatix.ImGuiApi;

public static unsafe class ImFontBakedExtensions
{
	/// <summary>
	/// [Internal]
	/// </summary>
	public static void ClearOutputData(this ImFontBakedPtr target)
	{
		ImGui.PInvoke.ImFontBaked_ClearOutputData((Ellatix.ImGuiApi.ImFontBaked*)target);
	}

	public static ImFontGlyphPtr FindGlyph(this ImFontBakedPtr target, uint c)
	{
		var result = ImGui.PInvoke.ImFontBaked_FindGlyph((Ellatix.ImGuiApi.ImFontBaked*)target, c);
		return (ImFontGlyphPtr)result;
	}

	public static ImFontGlyphPtr FindGlyphNoFallback(this ImFontBakedPtr target, uint c)
	{
		// Uses a separate native entry point from FindGlyph with the same arguments, so any
		// difference between the two lookups comes only from the native side.
		var result = ImGui.PInvoke.ImFontBaked_FindGlyphNoFallback((Ellatix.ImGuiApi.ImFontBaked*)target, c);
		return (ImFontGlyphPtr)result;
	}

	public static float GetCharAdvance(this ImFontBakedPtr target, uint c)
	{
		var result = ImGui.PInvoke.ImFontBaked_GetCharAdvance((Ellatix.ImGuiApi.ImFontBaked*)target, c);
		return result;
	}

	/// <summary>
	/// Check if glyph is already loaded without loading it, return false if not present.
	/// </summary>
	public static bool IsGlyphLoaded(this ImFontBakedPtr target, uint c)
	{
		var result = ImGui.PInvoke.ImFontBaked_IsGlyphLoaded((Ellatix.ImGuiApi.ImFontBaked*)target, c);
		// The explicit cast turns the native boolean result into a C# bool.
		return (bool)result;
	}
}
