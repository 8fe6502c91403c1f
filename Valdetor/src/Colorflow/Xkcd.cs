namespace Colorflow;

/// <summary>
/// Named colours of the xkcd colour survey.
/// </summary>
public static class Xkcd
{
    public static readonly Color Red = new(0xE50000FFu);
    public static readonly Color Green = new(0x15B01AFFu);
    public static readonly Color Blue = new(0x0343DFFFu);
    public static readonly Color SlateGray = new(0x59656DFFu);
}
