namespace Ellatix.ImGuiApi;

public static unsafe class ImGuiIOExtensions
{
	/// <summary>
	/// Queue a new key down/up event.
	/// Key should be "translated" (as in, generally ImGuiKey_A matches the key end-user would use to emit an 'A' character)
	/// </summary>
	public static void AddKeyEvent(this ImGuiIOPtr target, ImGuiKey key, bool down)
	{
		// Events are queued and applied on the next frame in order, so down and up in the same
		// frame are both seen.
		ImGui.PInvoke.ImGuiIO_AddKeyEvent((Ellatix.ImGuiApi.ImGuiIO*)target, key, (Bool8)down);
	}

	/// <summary>
	/// Queue a new key down/up event for analog values (e.g. ImGuiKey_Gamepad_ values). Dead-zones should be handled by the backend.
	/// </summary>
	public static void AddKeyAnalogEvent(this ImGuiIOPtr target, ImGuiKey key, bool down, float v)
	{
		ImGui.PInvoke.ImGuiIO_AddKeyAnalogEvent((Ellatix.ImGuiApi.ImGuiIO*)target, key, (Bool8)down, v);
	}

	/// <summary>
	/// Queue a mouse position update. Use -FLT_MAX,-FLT_MAX to signify no mouse (e.g. app not focused and not hovered)
	/// </summary>
	public static void AddMousePosEvent(this ImGuiIOPtr target, float x, float y)
	{
		// Passing -float.MaxValue for both coordinates marks that there is no mouse.
		ImGui.PInvoke.ImGuiIO_AddMousePosEvent((Ellatix.ImGuiApi.ImGuiIO*)target, x, y);
	}

	/// <summary>
	/// button: 0=left, 1=right, 2=middle + extras (ImGuiMouseButton_COUNT == 5).
	/// </summary>
	public static void AddMouseButtonEvent(this ImGuiIOPtr target, int button, bool down)
	{
		// Valid button indices are 0 to 4; the wrapper passes other values through unchecked.
		ImGui.PInvoke.ImGuiIO_AddMouseButtonEvent((Ellatix.ImGuiApi.ImGuiIO*)target, button, (Bool8)down);
	}

	/// <summary>
	/// Queue a mouse wheel update.
	/// </summary>
	public static void AddMouseWheelEvent(this ImGuiIOPtr target, float wheelX, float wheelY)
	{
		ImGui.PInvoke.ImGuiIO_AddMouseWheelEvent((Ellatix.ImGuiApi.ImGuiIO*)target, wheelX, wheelY);
	}

	/// <summary>
	/// Queue a mouse source change (Mouse/TouchScreen/Pen)
	/// </summary>
	public static void AddMouseSourceEvent(this ImGuiIOPtr target, ImGuiMouseSource source)
	{
		ImGui.PInvoke.ImGuiIO_AddMouseSourceEvent((Ellatix.ImGuiApi.ImGuiIO*)target, source);
	}

	public static void AddMouseViewportEvent(this ImGuiIOPtr target, ImGuiID id)
	{
		ImGui.PInvoke.ImGuiIO_AddMouseViewportEvent((Ellatix.ImGuiApi.ImGuiIO*)target, id);
	}

	/// <summary>
	/// Queue a gain/loss of focus for the application (generally based on OS/platform focus of your window)
	/// </summary>
	public static void AddFocusEvent(this ImGuiIOPtr target, bool focused)
	{
		ImGui.PInvoke.ImGuiIO_AddFocusEvent((Ellatix.ImGuiApi.ImGuiIO*)target, (Bool8)focused);
	}

	/// <summary>
	/// Queue a new character input
	/// </summary>
	public static void AddInputCharacter(this ImGuiIOPtr target, uint c)
	{
		ImGui.PInvoke.ImGuiIO_AddInputCharacter((Ellatix.ImGuiApi.ImGuiIO*)target, c);
	}

	public static void AddInputCharacterUTF16(this ImGuiIOPtr target, ushort c)
	{
		// A surrogate pair is given as two calls, high half first; a lone half is held until its
		// partner comes.
		ImGui.PInvoke.ImGuiIO_AddInputCharacterUTF16((Ellatix.ImGuiApi.ImGuiIO*)target, c);
	}

	public static void AddInputCharactersUTF8(this ImGuiIOPtr target, ImString str)
	{
		// Only the start pointer is passed, so the native side reads to a zero terminator;
		// ImString must carry one.
		fixed (byte* strPtr = &str.GetPinnableReference())
		{
			ImGui.PInvoke.ImGuiIO_AddInputCharactersUTF8((Ellatix.ImGuiApi.ImGuiIO*)target, strPtr);
		}
	}

	/// <summary>
	/// [Optional] Specify index/platform/native API specific key codes (windows virtual keycode, SDL scancode, etc.).
	/// </summary>
	public static void SetKeyEventNativeData(this ImGuiIOPtr target, ImGuiKey key, int nativeKeycode, int nativeScancode, int nativeLegacyIndex = -1)
	{
		// -1 for the legacy index means none is given.
		ImGui.PInvoke.ImGuiIO_SetKeyEventNativeData((Ellatix.ImGuiApi.ImGuiIO*)target, key, nativeKeycode, nativeScancode, nativeLegacyIndex);
	}

	public static void SetAppAcceptingEvents(this ImGuiIOPtr target, bool acceptingEvents)
	{
		ImGui.PInvoke.ImGuiIO_SetAppAcceptingEvents((Ellatix.ImGuiApi.ImGuiIO*)target, (Bool8)acceptingEvents);
	}

	public static void ClearEventsQueue(this ImGuiIOPtr target)
	{
		// Discards queued input events that have not yet been processed.
		ImGui.PInvoke.ImGuiIO_ClearEventsQueue((Ellatix.ImGuiApi.ImGuiIO*)target);
	}

	/// <summary>
	/// Clear current keyboard/gamepad state + current frame text input buffer. Equivalent to releasing all keys and creating an empty text buffer.
	/// </summary>
	public static void ClearInputKeys(this ImGuiIOPtr target)
	{
		ImGui.PInvoke.ImGuiIO_ClearInputKeys((Ellatix.ImGuiApi.ImGuiIO*)target);
	}

	/// <summary>
	/// Clear current mouse state.
	/// </summary>
	public static void ClearInputMouse(this ImGuiIOPtr target)
	{
		ImGui.PInvoke.ImGuiIO_ClearInputMouse((Ellatix.ImGuiApi.ImGuiIO*)target);
	}
}
