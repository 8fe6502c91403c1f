/*
 * Horizontal text alignment choices, with Left first as the default value.
 */
namespace ModLibrary.Gui;

public enum TextAlignment
{
    Left,
    Center,
    Right
}
