namespace Ellatix.ImGuiApi;

public static unsafe class ImTextureDataExtensions
{
	/// <summary>
	/// Create and allocate pixels for 'W*H*BytesPerPixel'.
	/// </summary>
	public static void Create(this ImTextureDataPtr target, ImTextureFormat format, int w, int h)
	{
		// Byte size is W*H*BytesPerPixel; e.g. 256x256 at 4 bytes per pixel allocates 262144
		// bytes.
		ImGui.PInvoke.ImTextureData_Create((Ellatix.ImGuiApi.ImTextureData*)target, format, w, h);
	}

	/// <summary>
	/// Destroy current pixels.
	/// </summary>
	public static void DestroyPixels(this ImTextureDataPtr target)
	{
		ImGui.PInvoke.ImTextureData_DestroyPixels((Ellatix.ImGuiApi.ImTextureData*)target);
	}

	/// <summary>
	/// Return pointer to pixels array
	/// </summary>
	public static Ellatix.Pointers.Ptr GetPixels(this ImTextureDataPtr target)
	{
		var result = ImGui.PInvoke.ImTextureData_GetPixels((Ellatix.ImGuiApi.ImTextureData*)target);
		return (Ellatix.Pointers.Ptr)result;
	}

	/// <summary>
	/// Return pointer to one pixel at (x,y) coordinates
	/// </summary>
	public static Ellatix.Pointers.Ptr GetPixelsAt(this ImTextureDataPtr target, int x, int y)
	{
		// No bounds check here: the address is pixels + y*pitch + x*BytesPerPixel, e.g. (3,2) at
		// pitch 1024, 4 bytes is offset 2060.
		var result = ImGui.PInvoke.ImTextureData_GetPixelsAt((Ellatix.ImGuiApi.ImTextureData*)target, x, y);
		return (Ellatix.Pointers.Ptr)result;
	}

	/// <summary>
	/// Get size of pixels array in bytes (W*H*BytesPerPixel)
	/// </summary>
	public static int GetSizeInBytes(this ImTextureDataPtr target)
	{
		var result = ImGui.PInvoke.ImTextureData_GetSizeInBytes((Ellatix.ImGuiApi.ImTextureData*)target);
		return result;
	}

	/// <summary>
	/// Get pitch in bytes (W*BytesPerPixel)
	/// </summary>
	public static int GetPitch(this ImTextureDataPtr target)
	{
		// Rows are packed, so pitch times height equals GetSizeInBytes.
		var result = ImGui.PInvoke.ImTextureData_GetPitch((Ellatix.ImGuiApi.ImTextureData*)target);
		return result;
	}

	/// <summary>
	/// Build ImTextureRef from stored ImTextureID.
	/// </summary>
	public static ImTextureRef GetTexRef(this ImTextureDataPtr target)
	{
		var result = ImGui.PInvoke.ImTextureData_GetTexRef((Ellatix.ImGuiApi.ImTextureData*)target);
		return result;
	}

	public static ImTextureID GetTexID(this ImTextureDataPtr target)
	{
		var result = ImGui.PInvoke.ImTextureData_GetTexID((Ellatix.ImGuiApi.ImTextureData*)target);
		return result;
	}

	/// <summary>
	/// Called by backend storing the ImTextureID into ImDrawCmd
	/// </summary>
	public static void SetTexID(this ImTextureDataPtr target, ImTextureID texId)
	{
		ImGui.PInvoke.ImTextureData_SetTexID((Ellatix.ImGuiApi.ImTextureData*)target, texId);
	}

	/// <summary>
	/// Called by UpdateTexturesXXXX() functions.
	/// </summary>
	public static void SetStatus(this ImTextureDataPtr target, ImTextureStatus status)
	{
		// Lets the backend report progress of uploads or destruction back to the library.
		ImGui.PInvoke.ImTextureData_SetStatus((Ellatix.ImGuiApi.ImTextureData*)target, status);
	}
}
