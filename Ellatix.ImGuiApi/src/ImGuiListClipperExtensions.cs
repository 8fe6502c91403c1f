namespace Ellatix.ImGuiApi;

/// <summary>
/// Helper: Manually clip large list of items.
/// If you have lots evenly spaced items and you have random access to the list, you can perform coarse clipping based on visibility to only submit items that are in view.
/// The clipper calculates the range of visible items and advance the cursor to compensate for the non-visible items we have skipped.
/// (Dear ImGui already clip items based on their bounds but: it needs to first layout the item to do so, and generally
/// fetching/submitting your own data incurs additional cost. Coarse clipping using ImGuiListClipper allows you to easily
/// scale using lists with tens of thousands of items without a problem)
/// Usage:
///   ImGuiListClipper clipper;
///   clipper.Begin(myItemsCount);
///   while (clipper.Step())
///       for (int i = clipper.DisplayStart; i &lt; clipper.DisplayEnd; i++)
///           ImGui::Text("line number %d", i);
/// Generally what happens is:
/// - Clipper lets you process the first element (DisplayStart = 0, DisplayEnd = 1) regardless of it being visible or not.
/// - User code submit that one element.
/// - Clipper can measure the height of the first element
/// - Clipper calculate the actual range of elements to display based on the current clipping rectangle, position the cursor before the first visible element.
/// - User code submit visible elements.
/// - The clipper also handles various subtleties related to keyboard/gamepad navigation, wrapping etc.
/// </summary>
public static unsafe class ImGuiListClipperExtensions
{
	public static void Begin(this ref ImGuiListClipper target, int itemsCount, float itemsHeight = -1.0f)
	{
		// ImGuiListClipper is a managed struct taken by ref; pinning it lets native code write
		// DisplayStart/DisplayEnd back into the caller's copy. A copy of the struct would get none
		// of those updates.
		fixed (ImGuiListClipper* targetPtr = &target)
		{
			// itemsHeight -1 lets the clipper measure the first item; a known positive height
			// skips that first measuring step.
			ImGui.PInvoke.ImGuiListClipper_Begin(targetPtr, itemsCount, itemsHeight);
		}
	}

	/// <summary>
	/// Automatically called on the last call of Step() that returns false.
	/// </summary>
	public static void End(this ref ImGuiListClipper target)
	{
		fixed (ImGuiListClipper* targetPtr = &target)
		{
			ImGui.PInvoke.ImGuiListClipper_End(targetPtr);
		}
	}

	/// <summary>
	/// Call until it returns false. The DisplayStart/DisplayEnd fields will be set and you can process/draw those items.
	/// </summary>
	public static bool Step(this ref ImGuiListClipper target)
	{
		fixed (ImGuiListClipper* targetPtr = &target)
		{
			// Each call updates the range fields in place; read them only after Step returns true.
			var result = ImGui.PInvoke.ImGuiListClipper_Step(targetPtr);
			return (bool)result;
		}
	}

	/// <summary>
	/// Call IncludeItemByIndex() or IncludeItemsByIndex() *BEFORE* first call to Step() if you need a range of items to not be clipped, regardless of their visibility. (Due to alignment / padding of certain items it is possible that an extra item may be included on either end of the display range).
	/// </summary>
	public static void IncludeItemByIndex(this ref ImGuiListClipper target, int itemIndex)
	{
		fixed (ImGuiListClipper* targetPtr = &target)
		{
			ImGui.PInvoke.ImGuiListClipper_IncludeItemByIndex(targetPtr, itemIndex);
		}
	}

	/// <summary>
	/// Item_end is exclusive e.g. use (42, 42+1) to make item 42 never clipped.
	/// </summary>
	public static void IncludeItemsByIndex(this ref ImGuiListClipper target, int itemBegin, int itemEnd)
	{
		fixed (ImGuiListClipper* targetPtr = &target)
		{
			// Example: (10, 13) keeps items 10, 11 and 12 unclipped.
			ImGui.PInvoke.ImGuiListClipper_IncludeItemsByIndex(targetPtr, itemBegin, itemEnd);
		}
	}

	/// <summary>
	/// Seek cursor toward given item. This is automatically called while stepping.
	/// </summary>
	public static void SeekCursorForItem(this ref ImGuiListClipper target, int itemIndex)
	{
		fixed (ImGuiListClipper* targetPtr = &target)
		{
			ImGui.PInvoke.ImGuiListClipper_SeekCursorForItem(targetPtr, itemIndex);
		}
	}
}
