/*
 * Sets up the named colors of the partial Color class in its static constructor, which runs once
 * before any Color member is first used.
 */
namespace Ellatix.Numerics
{
    public static partial class Color
    {
        static Color()
        {
            Black = byte3.Grayscale(0);
            White = byte3.Grayscale(255);
            // Gray is the only entry built as a float3, at half intensity; Clear is the only
            // four-component entry.
            Gray = float3.Grayscale(0.5f);
            Clear = byte4.HexColor(0x00000000);

            Red = byte3.HexColor(0xFF0000);
            Green = byte3.HexColor(0x00FF00);
            Blue = byte3.HexColor(0x0000FF);
            Cyan = byte3.HexColor(0x00FFFF);
            Magenta = byte3.HexColor(0xFF00FF);
            Yellow = byte3.HexColor(0xFFFF00);
        }
    }
}
