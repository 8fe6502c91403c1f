namespace Ellatix.ImGuiApi;

/// <summary>
/// Optional helper to apply multi-selection requests to existing randomly accessible storage.
/// Convenient if you want to quickly wire multi-select API on e.g. an array of bool or items storing their own selection state.
/// </summary>
public static unsafe class ImGuiSelectionExternalStorageExtensions
{
	/// <summary>
	/// Apply requests coming from BeginMultiSelect() and EndMultiSelect() to selection data.
	/// </summary>
	public static void ApplyRequests(this ImGuiSelectionExternalStoragePtr target, ImGuiMultiSelectIOPtr msIo)
	{
		// The external storage's user callback performs the writes; this call only walks the
		// requests in msIo.
		ImGui.PInvoke.ImGuiSelectionExternalStorage_ApplyRequests((Ellatix.ImGuiApi.ImGuiSelectionExternalStorage*)target, (Ellatix.ImGuiApi.ImGuiMultiSelectIO*)msIo);
	}
}
