/*
 * String keys for font roles, where each constant's value equals its identifier, so lookups by
 * these constants and by the bare names match.
 */
namespace Valdetor.UI;

public static class FontNames
{
    public const string Fallback     = "Fallback";
    public const string Header1      = "Header1";
    public const string Header2      = "Header2";
    public const string Body         = "Body";
    public const string Readout      = "Readout";
    public const string ReadoutBold  = "ReadoutBold";
    public const string Monospace    = "Monospace";
    public const string Icons        = "Icons";
}
