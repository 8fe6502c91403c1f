/*
 * Popup placement choice; implicit values 0, 1, 2 in declared order.
 */
namespace Ellatix.ImGuiApi.Internal;

public enum ImGuiPopupPositionPolicy
{
    Default,
    ComboBox,
    Tooltip
}
