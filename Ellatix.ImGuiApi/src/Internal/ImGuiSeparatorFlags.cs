namespace Ellatix.ImGuiApi.Internal;

[Flags]
public enum ImGuiSeparatorFlags : int
{
    None = 0,
    Horizontal = 1 << 0, // Axis default to current layout type, so generally Horizontal unless e.g. in a menu bar
    Vertical = 1 << 1,
    /// <summary>
    /// With values 1, 2 and 4, SpanAllColumns combines with either axis bit.
    /// </summary>
    SpanAllColumns = 1 << 2, // Make separator cover all columns of a legacy Columns() set.
}
