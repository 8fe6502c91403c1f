/*
 * Forwards font queries, text measurement and text rendering to the native font object. Strings
 * cross as UTF-8 byte ranges: each ImString is pinned with fixed, and the end pointer is computed
 * as start plus text.Length, so the native side gets an explicit length. Struct arguments passed
 * by in are also pinned so their addresses stay valid during the call. Results are cast back to
 * managed wrappers.
 */
namespace Ellatix.ImGuiApi;

public static unsafe class ImFontExtensions
{
	/// <summary>
	/// return true if 'c' is available in ttf
	/// </summary>
	public static bool IsGlyphInFont(this ImFontPtr target, uint c)
	{
		var result = ImGui.PInvoke.ImFont_IsGlyphInFont((Ellatix.ImGuiApi.ImFont*)target, c);
		return (bool)result;
	}

	public static bool IsLoaded(this ImFontPtr target)
	{
		var result = ImGui.PInvoke.ImFont_IsLoaded((Ellatix.ImGuiApi.ImFont*)target);
		return (bool)result;
	}

	public static ImString GetDebugName(this ImFontPtr target)
	{
		// The native call returns a raw byte pointer; GetNullTerminatedSpan reads it up to the
		// first zero byte, so the returned ImString covers the name without its terminator.
		var result = Ellatix.Strings.Utf8.GetNullTerminatedSpan((Ellatix.Pointers.Ptr<byte>)ImGui.PInvoke.ImFont_GetDebugName((Ellatix.ImGuiApi.ImFont*)target));
		return (ImString)result;
	}

	/// <summary>
	/// Get ImFontBaked instance for requested font size + bake settings
	/// </summary>
	public static ImFontBakedPtr GetFontBaked(this ImFontPtr target, float fontSize, float density = -1.0f)
	{
		// density defaults to -1.0f and is forwarded as is; this wrapper does not interpret it.
		var result = ImGui.PInvoke.ImFont_GetFontBaked((Ellatix.ImGuiApi.ImFont*)target, fontSize, density);
		return (ImFontBakedPtr)result;
	}

	public static Ellatix.Numerics.float2 CalcTextSizeA(this ImFontPtr target, float size, float maxWidth, float wrapWidth, ImString text, Ellatix.Pointers.Ptr<Ellatix.Pointers.Ptr<byte>> remaining = default)
	{
		fixed (byte* textPtr = &text.GetPinnableReference())
		{
			// remaining defaults to an unset Ptr and is reinterpreted as byte**, so it reaches the
			// native code only as a raw pointer-to-pointer. For example, a 5-byte text starting at
			// p passes the range p to p+5.
			var result = ImGui.PInvoke.ImFont_CalcTextSizeA((Ellatix.ImGuiApi.ImFont*)target, size, maxWidth, wrapWidth, textPtr, textPtr + text.Length, (byte**)(void*)remaining);
			return result;
		}
	}

	/// <summary>
	/// utf8
	/// </summary>
	public static Ellatix.Pointers.Ptr<byte> CalcWordWrapPosition(this ImFontPtr target, float size, ImString text, float wrapWidth)
	{
		fixed (byte* textPtr = &text.GetPinnableReference())
		{
			var result = ImGui.PInvoke.ImFont_CalcWordWrapPosition((Ellatix.ImGuiApi.ImFont*)target, size, textPtr, textPtr + text.Length, wrapWidth);
			return (Ellatix.Pointers.Ptr<byte>)result;
		}
	}

	public static void RenderChar(this ImFontPtr target, ImDrawListPtr drawList, float size, in Ellatix.Numerics.float2 pos, ImColor8 col, uint c, in Ellatix.Numerics.float4? cpuFineClip = null)
	{
		// The nullable clip rectangle is copied into a local so that its address can be taken;
		// with no value the native call receives a null pointer instead of a zeroed rectangle.
		var cpuFineClipArg = cpuFineClip ?? default;
		Ellatix.Numerics.float4* cpuFineClipPtr = cpuFineClip.HasValue ? &cpuFineClipArg : null;
		// pos is an in parameter that may refer to movable memory, so it is pinned before its
		// address is passed.
		fixed (Ellatix.Numerics.float2* posPtr = &pos)
		{
			ImGui.PInvoke.ImFont_RenderChar((Ellatix.ImGuiApi.ImFont*)target, (ImDrawList*)drawList, size, posPtr, (uint)col, c, cpuFineClipPtr);
		}
	}

	public static void RenderText(this ImFontPtr target, ImDrawListPtr drawList, float size, in Ellatix.Numerics.float2 pos, ImColor8 col, in Ellatix.Numerics.float4 clipRect, ImString text, float wrapWidth = 0.0f, bool cpuFineClip = false)
	{
		fixed (byte* textPtr = &text.GetPinnableReference())
		fixed (Ellatix.Numerics.float4* clipRectPtr = &clipRect)
		fixed (Ellatix.Numerics.float2* posPtr = &pos)
		{
			// The colour is passed as its uint form, and cpuFineClip is converted to the one-byte
			// Bool8 the native signature expects.
			ImGui.PInvoke.ImFont_RenderText((Ellatix.ImGuiApi.ImFont*)target, (ImDrawList*)drawList, size, posPtr, (uint)col, clipRectPtr, textPtr, textPtr + text.Length, wrapWidth, (Bool8)cpuFineClip);
		}
	}

	public static void ClearOutputData(this ImFontPtr target)
	{
		ImGui.PInvoke.ImFont_ClearOutputData((Ellatix.ImGuiApi.ImFont*)target);
	}

	public static void AddRemapChar(this ImFontPtr target, uint fromCodepoint, uint toCodepoint)
	{
		ImGui.PInvoke.ImFont_AddRemapChar((Ellatix.ImGuiApi.ImFont*)target, fromCodepoint, toCodepoint);
	}

	/// <summary>
	/// inclusive
	/// </summary>
	public static bool IsGlyphRangeUnused(this ImFontPtr target, uint cBegin, uint cLast)
	{
		// Both ends are inclusive. For example, cBegin 0x20 and cLast 0x7E test 95 codepoints.
		var result = ImGui.PInvoke.ImFont_IsGlyphRangeUnused((Ellatix.ImGuiApi.ImFont*)target, cBegin, cLast);
		return (bool)result;
	}
}
