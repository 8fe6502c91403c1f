namespace Ellatix.ImGuiApi;

public static unsafe class ImFontAtlasExtensions
{
	/// <summary>
	/// The result is a raw native pointer; whether it can be null on failure is decided by the
	/// native library, not here.
	/// </summary>
	public static ImFontPtr AddFont(this ImFontAtlasPtr target, ImFontConfigPtr fontCfg)
	{
		var result = ImGui.PInvoke.ImFontAtlas_AddFont((Ellatix.ImGuiApi.ImFontAtlas*)target, (Ellatix.ImGuiApi.ImFontConfig*)fontCfg);
		return (ImFontPtr)result;
	}

	/// <summary>
	/// Add embedded default font. Executed automatically the first time NewFrame() is called if font atlas object didn't contain any font.
	/// </summary>
	public static ImFontPtr AddFontDefault(this ImFontAtlasPtr target, ImFontConfigPtr fontCfg = default)
	{
		var result = ImGui.PInvoke.ImFontAtlas_AddFontDefault((Ellatix.ImGuiApi.ImFontAtlas*)target, (Ellatix.ImGuiApi.ImFontConfig*)fontCfg);
		return (ImFontPtr)result;
	}

	/// <summary>
	/// Add font from file
	/// </summary>
	public static ImFontPtr AddFontFromFileTTF(this ImFontAtlasPtr target, ImString filename, float sizePixels = 0.0f, ImFontConfigPtr fontCfg = default, ReadOnlySpan<uint> glyphRanges = default)
	{
		// An empty glyphRanges span pins as a null pointer, which lets the native side fall back
		// to the config's ranges or the defaults.
		fixed (uint* glyphRangesPtr = &glyphRanges.GetPinnableReference())
		fixed (byte* filenamePtr = &filename.GetPinnableReference())
		{
			// Both filename and glyph ranges are pinned only for this call, so native code must
			// not keep these pointers after it returns.
			var result = ImGui.PInvoke.ImFontAtlas_AddFontFromFileTTF((Ellatix.ImGuiApi.ImFontAtlas*)target, filenamePtr, sizePixels, (Ellatix.ImGuiApi.ImFontConfig*)fontCfg, glyphRangesPtr);
			return (ImFontPtr)result;
		}
	}

	/// <summary>
	/// Note: Transfer ownership of 'ttf_data' to ImFontAtlas! Set font_cfg->FontDataOwnedByAtlas to false to keep ownership.
	/// </summary>
	public static ImFontPtr AddFontFromMemoryTTF(this ImFontAtlasPtr target, Ellatix.Pointers.Ptr fontData, int fontDataSize, float sizePixels = 0.0f, ImFontConfigPtr fontCfg = default, ReadOnlySpan<uint> glyphRanges = default)
	{
		// Only the glyph ranges are pinned; fontData is already unmanaged memory and must stay
		// allocated as long as the atlas may read it.
		fixed (uint* glyphRangesPtr = &glyphRanges.GetPinnableReference())
		{
			// fontDataSize is passed unchecked, so it must not exceed the real length of the
			// buffer behind fontData.
			var result = ImGui.PInvoke.ImFontAtlas_AddFontFromMemoryTTF((Ellatix.ImGuiApi.ImFontAtlas*)target, (void*)fontData, fontDataSize, sizePixels, (Ellatix.ImGuiApi.ImFontConfig*)fontCfg, glyphRangesPtr);
			return (ImFontPtr)result;
		}
	}

	/// <summary>
	/// 'compressed_font_data' still owned by caller. Compress with binary_to_compressed_c.cpp.
	/// </summary>
	public static ImFontPtr AddFontFromMemoryCompressedTTF(this ImFontAtlasPtr target, Ellatix.Pointers.Ptr compressedFontData, int compressedFontDataSize, float sizePixels = 0.0f, ImFontConfigPtr fontCfg = default, ReadOnlySpan<uint> glyphRanges = default)
	{
		fixed (uint* glyphRangesPtr = &glyphRanges.GetPinnableReference())
		{
			var result = ImGui.PInvoke.ImFontAtlas_AddFontFromMemoryCompressedTTF((Ellatix.ImGuiApi.ImFontAtlas*)target, (void*)compressedFontData, compressedFontDataSize, sizePixels, (Ellatix.ImGuiApi.ImFontConfig*)fontCfg, glyphRangesPtr);
			return (ImFontPtr)result;
		}
	}

	/// <summary>
	/// 'compressed_font_data_base85' still owned by caller. Compress with binary_to_compressed_c.cpp with -base85 parameter.
	/// </summary>
	public static ImFontPtr AddFontFromMemoryCompressedBase85TTF(this ImFontAtlasPtr target, ReadOnlySpan<byte> compressedFontDataBase85, float sizePixels = 0.0f, ImFontConfigPtr fontCfg = default, ReadOnlySpan<uint> glyphRanges = default)
	{
		// The base85 bytes are read up to a zero terminator, so the span must end with one; its
		// length is not passed.
		fixed (uint* glyphRangesPtr = &glyphRanges.GetPinnableReference())
		fixed (byte* compressedFontDataBase85Ptr = &compressedFontDataBase85.GetPinnableReference())
		{
			var result = ImGui.PInvoke.ImFontAtlas_AddFontFromMemoryCompressedBase85TTF((Ellatix.ImGuiApi.ImFontAtlas*)target, compressedFontDataBase85Ptr, sizePixels, (Ellatix.ImGuiApi.ImFontConfig*)fontCfg, glyphRangesPtr);
			return (ImFontPtr)result;
		}
	}

	/// <summary>
	/// Remove font from atlas
	/// </summary>
	public static void RemoveFont(this ImFontAtlasPtr target, ImFontPtr font)
	{
		// After removal the ImFontPtr must no longer be used, since nothing on the managed side
		// clears it.
		ImGui.PInvoke.ImFontAtlas_RemoveFont((Ellatix.ImGuiApi.ImFontAtlas*)target, (Ellatix.ImGuiApi.ImFont*)font);
	}

	/// <summary>
	/// Clear all input and output.
	/// </summary>
	public static void Clear(this ImFontAtlasPtr target)
	{
		ImGui.PInvoke.ImFontAtlas_Clear((Ellatix.ImGuiApi.ImFontAtlas*)target);
	}

	public static void CompactCache(this ImFontAtlasPtr target)
	{
		ImGui.PInvoke.ImFontAtlas_CompactCache((Ellatix.ImGuiApi.ImFontAtlas*)target);
	}

	/// <summary>
	/// Change font loader at runtime.
	/// </summary>
	public static void SetFontLoader(this ImFontAtlasPtr target, ImFontLoaderPtr fontLoader)
	{
		ImGui.PInvoke.ImFontAtlas_SetFontLoader((Ellatix.ImGuiApi.ImFontAtlas*)target, (Ellatix.ImGuiApi.ImFontLoader*)fontLoader);
	}

	/// <summary>
	/// Clear input data (all ImFontConfig structures including sizes, TTF data, glyph ranges, etc.) = all the data used to build the texture and fonts.
	/// </summary>
	public static void ClearInputData(this ImFontAtlasPtr target)
	{
		ImGui.PInvoke.ImFontAtlas_ClearInputData((Ellatix.ImGuiApi.ImFontAtlas*)target);
	}

	/// <summary>
	/// Clear output font data (glyphs storage, UV coordinates).
	/// </summary>
	public static void ClearFonts(this ImFontAtlasPtr target)
	{
		ImGui.PInvoke.ImFontAtlas_ClearFonts((Ellatix.ImGuiApi.ImFontAtlas*)target);
	}

	/// <summary>
	/// Clear output texture data (CPU side). Saves RAM once the texture has been copied to graphics memory.
	/// </summary>
	public static void ClearTexData(this ImFontAtlasPtr target)
	{
		ImGui.PInvoke.ImFontAtlas_ClearTexData((Ellatix.ImGuiApi.ImFontAtlas*)target);
	}

	/// <summary>
	/// Retrieve list of range (2 int per range, values are inclusive)
	/// </summary>
	public static Ellatix.Pointers.Ptr<uint> GetGlyphRangesDefault(this ImFontAtlasPtr target)
	{
		// The list is flat pairs ending in a zero entry: e.g. {0x20, 0xFF, 0} covers 224
		// codepoints from 0x20 to 0xFF.
		var result = ImGui.PInvoke.ImFontAtlas_GetGlyphRangesDefault((Ellatix.ImGuiApi.ImFontAtlas*)target);
		return (Ellatix.Pointers.Ptr<uint>)result;
	}

	/// <summary>
	/// You can request arbitrary rectangles to be packed into the atlas, for your own purpose.
	/// </summary>
	public static ImFontAtlasRectId AddCustomRect(this ImFontAtlasPtr target, int width, int height, ImFontAtlasRectPtr outR = default)
	{
		// The default outR passes null, so only the id comes back; the rectangle can be read later
		// with GetCustomRect.
		var result = ImGui.PInvoke.ImFontAtlas_AddCustomRect((Ellatix.ImGuiApi.ImFontAtlas*)target, width, height, (Ellatix.ImGuiApi.ImFontAtlasRect*)outR);
		return result;
	}

	public static void RemoveCustomRect(this ImFontAtlasPtr target, ImFontAtlasRectId id)
	{
		ImGui.PInvoke.ImFontAtlas_RemoveCustomRect((Ellatix.ImGuiApi.ImFontAtlas*)target, id);
	}

	/// <summary>
	/// Get rectangle coordinates for current texture.
	/// </summary>
	public static bool GetCustomRect(this ImFontAtlasPtr target, ImFontAtlasRectId id, out ImFontAtlasRect outR)
	{
		// Pinning the out parameter lets native code write the rectangle straight into the
		// caller's variable.
		fixed (ImFontAtlasRect* outRPtr = &outR)
		{
			var result = ImGui.PInvoke.ImFontAtlas_GetCustomRect((Ellatix.ImGuiApi.ImFontAtlas*)target, id, outRPtr);
			return (bool)result;
		}
	}

	/// <summary>
	/// Get rectangle coordinates for current texture.
	/// </summary>
	public static bool GetCustomRect(this ImFontAtlasPtr target, ImFontAtlasRectId id)
	{
		// Passing null asks only whether the id is valid, without copying the rectangle.
		var result = ImGui.PInvoke.ImFontAtlas_GetCustomRect((Ellatix.ImGuiApi.ImFontAtlas*)target, id, null);
		return (bool)result;
	}
}
