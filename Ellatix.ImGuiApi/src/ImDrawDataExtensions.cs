/*
 * Extension methods that forward a draw-data pointer straight to the matching native ImDrawData
 * functions, keeping no managed state between calls.
 */
using Ellatix.Numerics;

namespace Ellatix.ImGuiApi;

public static class ImDrawDataExtensions
{
    public static unsafe void Clear(this ImDrawDataPtr target)
    {
        ImGui.PInvoke.ImDrawData_Clear(target);
    }

    public static unsafe void AddDrawList(this ImDrawDataPtr target, ImDrawListPtr drawList)
    {
        ImGui.PInvoke.ImDrawData_AddDrawList(target, drawList);
    }

    public static unsafe void DeIndexAllBuffers(this ImDrawDataPtr target)
    {
        ImGui.PInvoke.ImDrawData_DeIndexAllBuffers(target);
    }

    public static unsafe void ScaleClipRects(this ImDrawDataPtr target, in float2 fbScale)
    {
        // Pinning the in-parameter gives the native call a stable address; the pointer is valid
        // only inside this block.
        fixed (float2* fbScalePtr = &fbScale)
        {
            ImGui.PInvoke.ImDrawData_ScaleClipRects(target, fbScalePtr);
        }
    }
}
