namespace Ellatix.ImGuiApi.Internal;

[Flags]
public enum ImGuiNavRenderCursorFlags
{
    None = 0,
    /// <summary>
    /// Bit 0 is unused here: Compact is 2, AlwaysDraw 4, NoRounding 8.
    /// </summary>
    Compact = 1 << 1,   // Compact highlight, no padding/distance from focused item
    AlwaysDraw = 1 << 2,   // Draw rectangular highlight if (g.NavId == id) even when g.NavCursorVisible == false, aka even when using the mouse.
    NoRounding = 1 << 3
}
