namespace Ellatix.ImGuiApi;

/// <summary>
/// Optional helper to store multi-selection state + apply multi-selection requests.
/// - Used by our demos and provided as a convenience to quickly implement multi-selection.
/// - Iterate selection with 'void* it = NULL; ImGuiID id; while (storage.GetNextSelectedItem(&amp;it, &amp;id)) { ... }'
/// </summary>
public static unsafe class ImGuiSelectionBasicStorageExtensions
{
	/// <summary>
	/// Apply requests coming from BeginMultiSelect() and EndMultiSelect().
	/// </summary>
	public static void ApplyRequests(this ImGuiSelectionBasicStoragePtr target, ImGuiMultiSelectIOPtr msIo)
	{
		// Must be called with the IO from BeginMultiSelect before items are submitted and again
		// with that from EndMultiSelect after.
		ImGui.PInvoke.ImGuiSelectionBasicStorage_ApplyRequests((Ellatix.ImGuiApi.ImGuiSelectionBasicStorage*)target, (Ellatix.ImGuiApi.ImGuiMultiSelectIO*)msIo);
	}

	/// <summary>
	/// Query if an item id is in selection.
	/// </summary>
	public static bool Contains(this ImGuiSelectionBasicStoragePtr target, ImGuiID id)
	{
		var result = ImGui.PInvoke.ImGuiSelectionBasicStorage_Contains((Ellatix.ImGuiApi.ImGuiSelectionBasicStorage*)target, id);
		return (bool)result;
	}

	/// <summary>
	/// Clear all selection.
	/// </summary>
	public static void Clear(this ImGuiSelectionBasicStoragePtr target)
	{
		ImGui.PInvoke.ImGuiSelectionBasicStorage_Clear((Ellatix.ImGuiApi.ImGuiSelectionBasicStorage*)target);
	}

	/// <summary>
	/// Swap two selections.
	/// </summary>
	public static void Swap(this ImGuiSelectionBasicStoragePtr target, ImGuiSelectionBasicStoragePtr r)
	{
		// Exchanges contents with r; both pointers must refer to live storages.
		ImGui.PInvoke.ImGuiSelectionBasicStorage_Swap((Ellatix.ImGuiApi.ImGuiSelectionBasicStorage*)target, (Ellatix.ImGuiApi.ImGuiSelectionBasicStorage*)r);
	}

	/// <summary>
	/// Add/remove an item from selection (generally done by ApplyRequests() function)
	/// </summary>
	public static void SetItemSelected(this ImGuiSelectionBasicStoragePtr target, ImGuiID id, bool selected)
	{
		ImGui.PInvoke.ImGuiSelectionBasicStorage_SetItemSelected((Ellatix.ImGuiApi.ImGuiSelectionBasicStorage*)target, id, (Bool8)selected);
	}

	/// <summary>
	/// Iterate selection with 'void* it = NULL; ImGuiID id; while (Selection.GetNextSelectedItem(&amp;it, &amp;id)) { ... }'. *it is a selection iterator, manually exposed in case you need to iterate multiple data-set.
	/// </summary>
	public static bool GetNextSelectedItem(this ImGuiSelectionBasicStoragePtr target, Ellatix.Pointers.Ptr<Ellatix.Pointers.Ptr> opaqueIt, out ImGuiID outId)
	{
		// opaqueIt must point to a pointer-sized slot that starts as null and is kept between
		// calls; returns false once the set is exhausted.
		fixed (ImGuiID* outIdPtr = &outId)
		{
			// The result is written straight into the caller's out variable through the pinned
			// pointer.
			var result = ImGui.PInvoke.ImGuiSelectionBasicStorage_GetNextSelectedItem((Ellatix.ImGuiApi.ImGuiSelectionBasicStorage*)target, (void**)(void*)opaqueIt, outIdPtr);
			return (bool)result;
		}
	}

	/// <summary>
	/// Convert index to item id based on provided adapter.
	/// </summary>
	public static ImGuiID GetStorageIdFromIndex(this ImGuiSelectionBasicStoragePtr target, int idx)
	{
		// Relies on the storage's adapter being set; the index is passed on unchecked.
		var result = ImGui.PInvoke.ImGuiSelectionBasicStorage_GetStorageIdFromIndex((Ellatix.ImGuiApi.ImGuiSelectionBasicStorage*)target, idx);
		return result;
	}
}
