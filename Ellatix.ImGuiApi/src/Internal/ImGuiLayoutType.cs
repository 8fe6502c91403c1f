/*
 * Layout direction; Horizontal is the zero default, Vertical is 1.
 */
namespace Ellatix.ImGuiApi.Internal;

public enum ImGuiLayoutType
{
    Horizontal = 0,
    Vertical = 1
}
