/*
 * Plot drawing style; Lines is zero and so the default value.
 */
namespace Ellatix.ImGuiApi.Internal;

/// <summary>For ImGui::PlotEx()</summary>
public enum ImGuiPlotType
{
    Lines = 0,
    Histogram = 1
}
