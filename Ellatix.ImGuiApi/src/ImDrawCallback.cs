using System.Runtime.InteropServices;

namespace Ellatix.ImGuiApi;

/// <summary>
/// Draw callback for advanced draw.
/// </summary>
/// <param name="parent_list">Identifier of the list that contains the callback.</param>
/// <param name="cmd">Identifier of the ImDrawCmd sequence that draws callback.</param>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public unsafe delegate void ImDrawCallback(
    ImDrawList* parent_list,
    ImDrawCmd* cmd);
