using Ellatix.ImGuiApi;
using Ellatix.Numerics;

namespace ModLibrary.Gui;

public static partial class ImGuiHelper
{
    /// <summary>
    /// One drag field of a vector row: fields after the first stay on the same line, spaced by the
    /// style's item inner spacing. The label is hidden; the ID comes from the variable name, the
    /// component and the per-frame widget counter.
    /// </summary>
    public static bool DragFloatComponent(ImString variable, int component, ref float value, float width)
    {
        if (component > 0)
        {
            ImGui.SameLine(0, ImGui.GetStyle().ItemInnerSpacing.X);
        }

        ImGui.PushItemWidth(width);
        ImString key = $"###{(string)variable}c{component}_{_widgetId++}";
        var changed = ImGui.DragFloat(key, ref value, 0.01f);
        ImGui.PopItemWidth();
        return changed;
    }

    /// <summary>
    /// Fills the whole main viewport behind every window, so nothing of the scene shows through.
    /// </summary>
    public static void BlankBackground()
    {
        ImGuiViewportPtr viewport = ImGui.GetMainViewport();
        float2 max = viewport.Pos + viewport.Size;
        ImGui.GetBackgroundDrawList(viewport).AddRectFilled(viewport.Pos, max, Color.Black);
    }
}
