/*
 * Queries and resets a drag-and-drop payload by casting the wrapper to the native payload and
 * forwarding each call, casting boolean results back to bool.
 */
namespace Ellatix.ImGuiApi;

public static unsafe class ImGuiPayloadExtensions
{
	public static void Clear(this ImGuiPayloadPtr target)
	{
		ImGui.PInvoke.ImGuiPayload_Clear((Ellatix.ImGuiApi.ImGuiPayload*)target);
	}

	public static bool IsDataType(this ImGuiPayloadPtr target, ImString type)
	{
		fixed (byte* typePtr = &type.GetPinnableReference())
		{
			// Only the start of the pinned type string is passed, with no end pointer, unlike the
			// ranged text calls in these wrappers.
			var result = ImGui.PInvoke.ImGuiPayload_IsDataType((Ellatix.ImGuiApi.ImGuiPayload*)target, typePtr);
			return (bool)result;
		}
	}

	public static bool IsPreview(this ImGuiPayloadPtr target)
	{
		var result = ImGui.PInvoke.ImGuiPayload_IsPreview((Ellatix.ImGuiApi.ImGuiPayload*)target);
		return (bool)result;
	}

	public static bool IsDelivery(this ImGuiPayloadPtr target)
	{
		var result = ImGui.PInvoke.ImGuiPayload_IsDelivery((Ellatix.ImGuiApi.ImGuiPayload*)target);
		return (bool)result;
	}
}
