namespace Ellatix.ImGuiApi;

/// <summary>
/// Helper for key-&gt;value storage (pair)
/// Typically you don't have to worry about this since a storage is held within each Window.
/// We use it to e.g. store collapse state for a tree (Int 0/1)
/// This is optimized for efficient lookup (dichotomy into a contiguous buffer) and rare insertion (typically tied to user interactions aka max once a frame)
/// You can use it as custom user storage for temporary values. Declare your own storage if, for example:
/// - You want to manipulate the open/close state of a particular sub-tree in your interface (tree node uses Int 0/1 to store their state).
/// - You want to store custom debug data easily without adding or editing structures in your code (probably not efficient, but convenient)
/// Types are NOT stored, so it is up to you to make sure your Key don't collide with different types.
/// </summary>
public static unsafe class ImGuiStorageExtensions
{
	/// <summary>
	/// - Get***() functions find pair, never add/allocate. Pairs are sorted so a query is O(log N)
	/// </summary>
	public static void Clear(this ImGuiStoragePtr target)
	{
		ImGui.PInvoke.ImGuiStorage_Clear((Ellatix.ImGuiApi.ImGuiStorage*)target);
	}

	/// <summary>
	/// - Get***() functions find pair, never add/allocate. Pairs are sorted so a query is O(log N)
	/// </summary>
	public static int GetInt(this ImGuiStoragePtr target, ImGuiID key, int defaultVal = 0)
	{
		// A missing key gives defaultVal and adds nothing, so reading never grows the storage.
		var result = ImGui.PInvoke.ImGuiStorage_GetInt((Ellatix.ImGuiApi.ImGuiStorage*)target, key, defaultVal);
		return result;
	}

	/// <summary>
	/// - Get***() functions find pair, never add/allocate. Pairs are sorted so a query is O(log N)
	/// </summary>
	public static void SetInt(this ImGuiStoragePtr target, ImGuiID key, int val)
	{
		// Inserting a new key keeps the pairs sorted, which can shift later entries in memory.
		ImGui.PInvoke.ImGuiStorage_SetInt((Ellatix.ImGuiApi.ImGuiStorage*)target, key, val);
	}

	/// <summary>
	/// - Get***() functions find pair, never add/allocate. Pairs are sorted so a query is O(log N)
	/// </summary>
	public static bool GetBool(this ImGuiStoragePtr target, ImGuiID key, bool defaultVal = false)
	{
		var result = ImGui.PInvoke.ImGuiStorage_GetBool((Ellatix.ImGuiApi.ImGuiStorage*)target, key, (Bool8)defaultVal);
		return (bool)result;
	}

	/// <summary>
	/// - Get***() functions find pair, never add/allocate. Pairs are sorted so a query is O(log N)
	/// </summary>
	public static void SetBool(this ImGuiStoragePtr target, ImGuiID key, bool val)
	{
		ImGui.PInvoke.ImGuiStorage_SetBool((Ellatix.ImGuiApi.ImGuiStorage*)target, key, (Bool8)val);
	}

	/// <summary>
	/// - Get***() functions find pair, never add/allocate. Pairs are sorted so a query is O(log N)
	/// </summary>
	public static float GetFloat(this ImGuiStoragePtr target, ImGuiID key, float defaultVal = 0.0f)
	{
		var result = ImGui.PInvoke.ImGuiStorage_GetFloat((Ellatix.ImGuiApi.ImGuiStorage*)target, key, defaultVal);
		return result;
	}

	/// <summary>
	/// - Get***() functions find pair, never add/allocate. Pairs are sorted so a query is O(log N)
	/// </summary>
	public static void SetFloat(this ImGuiStoragePtr target, ImGuiID key, float val)
	{
		ImGui.PInvoke.ImGuiStorage_SetFloat((Ellatix.ImGuiApi.ImGuiStorage*)target, key, val);
	}

	/// <summary>
	/// - Get***() functions find pair, never add/allocate. Pairs are sorted so a query is O(log N)
	/// </summary>
	public static Ellatix.Pointers.Ptr GetVoidPtr(this ImGuiStoragePtr target, ImGuiID key)
	{
		var result = ImGui.PInvoke.ImGuiStorage_GetVoidPtr((Ellatix.ImGuiApi.ImGuiStorage*)target, key);
		return (Ellatix.Pointers.Ptr)result;
	}

	/// <summary>
	/// - Get***() functions find pair, never add/allocate. Pairs are sorted so a query is O(log N)
	/// </summary>
	public static void SetVoidPtr(this ImGuiStoragePtr target, ImGuiID key, Ellatix.Pointers.Ptr val)
	{
		ImGui.PInvoke.ImGuiStorage_SetVoidPtr((Ellatix.ImGuiApi.ImGuiStorage*)target, key, (void*)val);
	}

	/// <summary>
	/// - Get***Ref() functions finds pair, insert on demand if missing, return pointer. Useful if you intend to do Get+Set.
	/// </summary>
	public static ref int GetIntRef(this ImGuiStoragePtr target, ImGuiID key, int defaultVal = 0)
	{
		// The returned ref points into native storage and can be left dangling by any later insert
		// that grows or shifts the buffer; use it before the next Set or GetRef.
		var result = ImGui.PInvoke.ImGuiStorage_GetIntRef((Ellatix.ImGuiApi.ImGuiStorage*)target, key, defaultVal);
		return ref System.Runtime.CompilerServices.Unsafe.AsRef<int>((void*)result);
	}

	/// <summary>
	/// - Get***Ref() functions finds pair, insert on demand if missing, return pointer. Useful if you intend to do Get+Set.
	/// </summary>
	public static ref bool GetBoolRef(this ImGuiStoragePtr target, ImGuiID key, bool defaultVal = false)
	{
		var result = ImGui.PInvoke.ImGuiStorage_GetBoolRef((Ellatix.ImGuiApi.ImGuiStorage*)target, key, (Bool8)defaultVal);
		// Unsafe.AsRef reinterprets the native slot as a C# bool; only 0 and 1 values in that slot
		// read back well.
		return ref System.Runtime.CompilerServices.Unsafe.AsRef<bool>((void*)result);
	}

	/// <summary>
	/// - Get***Ref() functions finds pair, insert on demand if missing, return pointer. Useful if you intend to do Get+Set.
	/// </summary>
	public static ref float GetFloatRef(this ImGuiStoragePtr target, ImGuiID key, float defaultVal = 0.0f)
	{
		var result = ImGui.PInvoke.ImGuiStorage_GetFloatRef((Ellatix.ImGuiApi.ImGuiStorage*)target, key, defaultVal);
		return ref System.Runtime.CompilerServices.Unsafe.AsRef<float>((void*)result);
	}

	/// <summary>
	/// - Get***Ref() functions finds pair, insert on demand if missing, return pointer. Useful if you intend to do Get+Set.
	/// </summary>
	public static ref Ellatix.Pointers.Ptr GetVoidPtrRef(this ImGuiStoragePtr target, ImGuiID key, Ellatix.Pointers.Ptr defaultVal = default)
	{
		var result = ImGui.PInvoke.ImGuiStorage_GetVoidPtrRef((Ellatix.ImGuiApi.ImGuiStorage*)target, key, (void*)defaultVal);
		return ref System.Runtime.CompilerServices.Unsafe.AsRef<Ellatix.Pointers.Ptr>((void*)result);
	}

	public static void BuildSortByKey(this ImGuiStoragePtr target)
	{
		// Needed after adding pairs out of order, since lookups assume sorted keys.
		ImGui.PInvoke.ImGuiStorage_BuildSortByKey((Ellatix.ImGuiApi.ImGuiStorage*)target);
	}

	public static void SetAllInt(this ImGuiStoragePtr target, int val)
	{
		// Overwrites every stored value as an int, whatever type each key was stored as.
		ImGui.PInvoke.ImGuiStorage_SetAllInt((Ellatix.ImGuiApi.ImGuiStorage*)target, val);
	}
}
