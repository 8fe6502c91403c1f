/*
 * Wraps the native selectable, multi-select, list-box, plot and "name: value" calls. Each wrapper
 * pins its ImString and span arguments with fixed, so the native side gets stable pointers only
 * while the call runs, and forwards the other arguments unchanged. An optional size left null
 * becomes a zero float2, copied into a local so that its address can be passed. Results come
 * straight back from the native call.
 */
using Ellatix.Numerics;
namespace Ellatix.ImGuiApi;

public abstract unsafe partial class ImGui
{
    public static bool Selectable(
        ImString label,
        bool selected = false,
        ImGuiSelectableFlags flags = ImGuiSelectableFlags.None,
        in float2? size = null)
    {
        // The nullable in-parameter has no float2 to take an address of, so the resolved size goes
        // into a local, and &_size points at that stack copy.
        var _size = size ?? new float2(0, 0);

        fixed (byte* plabel = label)
        {
            return PInvoke.Selectable_0(plabel, selected, flags, &_size);
        }
    }

    public static bool Selectable(
        ImString label,
        ref bool pSelected,
        ImGuiSelectableFlags flags = ImGuiSelectableFlags.None,
        in float2? size = null)
    {
        var _size = size ?? new float2(0, 0);

        // The caller's bool is pinned and passed as Bool8*, so the native call can write the new
        // selection state back into pSelected.
        fixed (bool* pselected = &pSelected)
        fixed (byte* plabel = label)
        {
            return PInvoke.Selectable_1(plabel, (Bool8*)pselected, flags, &_size);
        }
    }

    /// <summary>
    /// The -1 defaults are forwarded as-is to the native call.
    /// </summary>
    public static ImGuiMultiSelectIOPtr BeginMultiSelect(ImGuiMultiSelectFlags flags, int selectionSize = -1, int itemsCount = -1)
        => PInvoke.BeginMultiSelect(flags, selectionSize, itemsCount);

    public static ImGuiMultiSelectIOPtr EndMultiSelect() => PInvoke.EndMultiSelect();

    public static void SetNextItemSelectionUserData(ulong selectionUserData) => PInvoke.SetNextItemSelectionUserData(selectionUserData);

    public static bool IsItemToggledSelection() => PInvoke.IsItemToggledSelection();

    public static bool BeginListBox(ImString label, in float2? size = null)
    {
        var _size = size ?? new float2(0, 0);

        fixed (byte* plabel = label)
        {
            // The zero default is chosen the same way as in Selectable.
            return PInvoke.BeginListBox(plabel, &_size);
        }
    }

    public static void EndListBox() => PInvoke.EndListBox();

    /// <summary>
    /// scaleMin and scaleMax default to float.MaxValue, which the native plot reads as "derive this
    /// bound from the data".
    /// </summary>
    public static void PlotLines(
        ImString label,
        ReadOnlySpan<float> values,
        int valuesOffset = 0,
        ImString overlayText = default,
        float scaleMin = float.MaxValue,
        float scaleMax = float.MaxValue,
        float2? graphSize = null,
        int stride = 4)
    {
        var _graphSize = graphSize ?? new float2(0, 0);

        fixed (byte* poverlayText = overlayText)
        fixed (float* pvalues = values)
        fixed (byte* plabel = label)
        {
            // The count is always values.Length. stride is a byte step, and the default 4 advances
            // one float per sample.
            PInvoke.PlotLines_0(plabel, pvalues, values.Length, valuesOffset, poverlayText, scaleMin, scaleMax, _graphSize, stride);
        }
    }

    public static void PlotHistogram(
        ImString label,
        ReadOnlySpan<float> values,
        int valuesOffset = 0,
        ImString overlayText = default,
        float scaleMin = float.MaxValue,
        float scaleMax = float.MaxValue,
        float2? graphSize = null,
        int stride = 4)
    {
        var _graphSize = graphSize ?? new float2(0, 0);

        fixed (byte* poverlayText = overlayText)
        fixed (float* pvalues = values)
        fixed (byte* plabel = label)
        {
            // Arguments are handled exactly as in PlotLines; only the native entry point differs.
            PInvoke.PlotHistogram_0(plabel, pvalues, values.Length, valuesOffset, poverlayText, scaleMin, scaleMax, _graphSize, stride);
        }
    }

    /// <summary>
    /// Output single value in "name: value" format (tip: freeze window to use as a tooltip).
    /// </summary>
    public static void Value(ImString prefix, bool b)
    {
        // The Value overloads differ only in the type of v and the native entry point it goes to.
        fixed (byte* pprefix = prefix)
        {
            PInvoke.Value_0(pprefix, b);
        }
    }

    /// <summary>
    /// Output single value in "name: value" format (tip: freeze window to use as a tooltip).
    /// </summary>
    public static void Value(ImString prefix, int v)
    {
        fixed (byte* pprefix = prefix)
        {
            PInvoke.Value_1(pprefix, v);
        }
    }

    /// <summary>
    /// Output single value in "name: value" format (tip: freeze window to use as a tooltip).
    /// </summary>
    public static void Value(ImString prefix, uint v)
    {
        fixed (byte* pprefix = prefix)
        {
            PInvoke.Value_2(pprefix, v);
        }
    }

    /// <summary>
    /// Output single value in "name: value" format (tip: freeze window to use as a tooltip).
    /// </summary>
    public static void Value(ImString prefix, float v, ImString floatFormat = default)
    {
        fixed (byte* pprefix = prefix)
        fixed (byte* pfloatFormat = floatFormat)
        {
            // The float travels by value beside the pinned format string that controls how it is
            // printed.
            PInvoke.Value_3(pprefix, v, pfloatFormat);
        }
    }
}
