/*
 * Names the dock style colors; COUNT evaluates to 8, the number of entries before it.
 */
using Ellatix.Core;

namespace Ellatix.ImGuiApi.Internal;

public enum ImGuiWindowDockStyleCol
{
    Text,
    TabHovered,
    TabFocused,
    TabSelected,
    TabSelectedOverline,
    TabDimmed,
    TabDimmedSelected,
    TabDimmedSelectedOverline,
    COUNT,
}
