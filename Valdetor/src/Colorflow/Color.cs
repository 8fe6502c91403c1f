/*
 * Color stores float RGBA. The uint constructor unpacks 0xRRGGBBAA one byte per channel, and
 * ToUInt packs it back through bRGBA, which clamps and rounds each channel. The implicit operators
 * let a Color be passed wherever float4, Vector4, byte4 or uint is expected.
 */
using System.Numerics;
using Ellatix.Numerics;

namespace Colorflow;

/// <summary>
/// A linear RGBA colour with float components in 0..1. The packed uint form is 0xRRGGBBAA, the
/// same order byte4.HexColor reads.
/// </summary>
public struct Color
{
    public float R;
    public float G;
    public float B;
    public float A;

    public Color(float r, float g, float b, float a = 1f)
    {
        R = r;
        G = g;
        B = b;
        A = a;
    }

    public Color(uint rgba)
    {
        // Shifting and casting to byte keeps one channel: 0x80000000 gives R = 128 / 255 ≈ 0.502
        // and A = 0.
        R = (byte)(rgba >> 24) / 255f;
        G = (byte)(rgba >> 16) / 255f;
        B = (byte)(rgba >> 8) / 255f;
        A = (byte)rgba / 255f;
    }

    public static Color White => new(1f, 1f, 1f);
    public static Color Black => new(0f, 0f, 0f);
    public static Color Red => new(1f, 0f, 0f);
    public static Color Green => new(0f, 1f, 0f);
    public static Color Blue => new(0f, 0f, 1f);

    public readonly float4 RGBA => new(R, G, B, A);

    public readonly byte4 bRGBA => new(ToByte(R), ToByte(G), ToByte(B), ToByte(A));

    /// <summary>The same colour with its alpha replaced.</summary>
    public readonly Color Pick(float alpha) => new(R, G, B, alpha);

    public readonly uint ToUInt()
    {
        var b = bRGBA;
        // Rebuilds the 0xRRGGBBAA layout the uint constructor reads.
        return ((uint)b.X << 24) | ((uint)b.Y << 16) | ((uint)b.Z << 8) | b.W;
    }

    /// <summary>
    /// MathF.Round rounds ties to even, so 0.5 → 127.5 → 128; values above 1 give 255.
    /// </summary>
    static byte ToByte(float v) => (byte)MathF.Round(Math.Clamp(v, 0f, 1f) * 255f);

    public static implicit operator float4(Color c) => c.RGBA;
    public static implicit operator Vector4(Color c) => new(c.R, c.G, c.B, c.A);
    public static implicit operator byte4(Color c) => c.bRGBA;
    public static implicit operator uint(Color c) => c.ToUInt();
}
