/*
 * X and Y are 0 and 1; None is -1.
 */
namespace Ellatix.ImGuiApi.Internal;

public enum ImGuiAxis
{
    None = -1,

    X = 0,

    Y = 1,
}
