namespace Ellatix.ImGuiApi;

    /// <summary>
    /// A mouse button identifier.
    /// </summary>
public enum ImGuiMouseButton
{
    Left = 0,
    Right = 1,
    Middle = 2,
    /// <summary>
    /// COUNT is 5, not 3, so buttons 3 and 4 are valid even though they have no names.
    /// </summary>
    COUNT = 5,
}
