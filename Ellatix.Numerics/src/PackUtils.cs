/*
 * Converts single numbers between sbyte, byte, short, ushort, int, uint, float and double, grouped
 * by source type in nested static classes. Each conversion comes in two forms: a factory that
 * switches on a mode enum and returns the matching Func, and an overload that takes a value and a
 * mode and invokes that Func on the value. The mode picks the rule: a plain cast, a clamp to the
 * target range, a proportional rescale between integer ranges, a normalization between integers
 * and fractions, or rounding for floating-point input. A mode the switch does not handle throws
 * ArgumentOutOfRangeException as soon as the Func is requested, before any value is touched.
 * Conversions to a wider type take an Unpack mode, and conversions to a narrower type take a Pack
 * mode.
 */
using System;

namespace Ellatix.Numerics;

/// <summary>
/// Every member is static and no fields exist. Each returned Func depends only on its argument, so
/// a delegate can be cached and shared.
/// </summary>
public static class PackUtils
{
    /// <summary>
    /// Conversions from sbyte, all selected by Unpack modes.
    /// </summary>
    public static class SByte
    {
        /// <summary>
        /// Cast reinterprets the two's-complement bits in the default unchecked context, so 0 to
        /// 127 are unchanged and -1 becomes 255.
        /// </summary>
        public static Func<sbyte, byte> ToByte(Unpack.IntegerMixed mode) => mode switch
        {
            Unpack.IntegerMixed.Cast => (input) => (byte)input,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Scale maps the sbyte range end to end onto the short range. Positive input uses
        /// 32767/127, and everything else uses 32768/128, which is exactly 256. So 127 gives 32767
        /// and -128 gives -32768. Example: 64 gives 64*32767/127 ≈ 16512.504, which float.Round
        /// turns into 16513, and -1 gives -256.
        /// </summary>
        public static Func<sbyte, short> ToShort(Unpack.Integer mode) => mode switch
        {
            Unpack.Integer.Cast => input => input,
            Unpack.Integer.Scale => input => input > 0
                ? (short)float.Round((input * 32767f) / 127f)
                : (short)float.Round((input * -32768f) / -128f),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Unchecked cast: -1 becomes 65535 and -128 becomes 65408.
        /// </summary>
        public static Func<sbyte, ushort> ToUShort(Unpack.IntegerMixed mode) => mode switch
        {
            Unpack.IntegerMixed.Cast => input => (ushort)input,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Scale multiplies by 2147483647/127 in float arithmetic, where the constant 2147483647f
        /// is stored as 2147483648, and then rounds. Unlike ToShort, one factor serves both signs.
        /// Example: 1 gives 2147483648/127 ≈ 16909320.06, which rounds to 16909320.
        /// </summary>
        public static Func<sbyte, int> ToInt(Unpack.Integer mode) => mode switch
        {
            Unpack.Integer.Cast => input => input,
            Unpack.Integer.Scale => input => (int)float.Round(input * 2147483647f / 127f),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Unchecked cast, so -1 becomes 4294967295.
        /// </summary>
        public static Func<sbyte, uint> ToUInt(Unpack.IntegerMixed mode) => mode switch
        {
            Unpack.IntegerMixed.Cast => input => (uint)input,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Normalize divides non-negative input by 127 and negative input by 128, so the whole
        /// range lands on [-1, 1]: 127 gives 1, -128 gives -1 and -64 gives -0.5. Cast keeps the
        /// integer value, so -5 gives -5.0.
        /// </summary>
        public static Func<sbyte, float> ToFloat(Unpack.Float mode) => mode switch
        {
            Unpack.Float.Cast => input => input,
            Unpack.Float.Normalize => input => input >= 0 ? input / 127f : -(input / -128f),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Same rules as ToFloat, computed in double precision.
        /// </summary>
        public static Func<sbyte, double> ToDouble(Unpack.Float mode) => mode switch
        {
            Unpack.Float.Cast => input => input,
            Unpack.Float.Normalize => input => input >= 0 ? input / 127d : -(input / -128d),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Each value overload runs the mode switch again and then invokes the chosen Func. When
        /// converting many values with one mode, requesting the Func once and reusing it skips the
        /// repeated switch.
        /// </summary>
        public static byte ToByte(sbyte value, Unpack.IntegerMixed mode) =>
            ToByte(mode).Invoke(value);

        public static short ToShort(sbyte value, Unpack.Integer mode) =>
            ToShort(mode).Invoke(value);

        public static ushort ToUShort(sbyte value, Unpack.IntegerMixed mode) =>
            ToUShort(mode).Invoke(value);

        public static int ToInt(sbyte value, Unpack.Integer mode) =>
            ToInt(mode).Invoke(value);

        public static uint ToUInt(sbyte value, Unpack.IntegerMixed mode) =>
            ToUInt(mode).Invoke(value);

        public static float ToFloat(sbyte value, Unpack.Float mode) =>
            ToFloat(mode).Invoke(value);

        public static double ToDouble(sbyte value, Unpack.Float mode) =>
            ToDouble(mode).Invoke(value);
    }

    /// <summary>
    /// Conversions from byte. Only ToSByte takes a Pack mode, because a byte can exceed the sbyte
    /// range.
    /// </summary>
    public static class Byte
    {
        /// <summary>
        /// Cast reinterprets the bits, so 200 becomes -56. Clamp first limits the byte to 0 to 127,
        /// so 200 becomes 127 and the result is not negative.
        /// </summary>
        public static Func<byte, sbyte> ToSByte(Pack.IntegerMixed mode) => mode switch
        {
            Pack.IntegerMixed.Cast => input => (sbyte)input,
            Pack.IntegerMixed.Clamp => input => (sbyte)byte.Clamp(input, 0, 127),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Every byte value fits in short, so 0 to 255 arrive unchanged.
        /// </summary>
        public static Func<byte, short> ToShort(Unpack.IntegerMixed mode) => mode switch
        {
            Unpack.IntegerMixed.Cast => input => input,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Scale multiplies by 65535/255, which is exactly 257, so 255 gives 65535 and 128 gives
        /// 32896. Each byte maps to a distinct ushort, with both ends of the range preserved.
        /// </summary>
        public static Func<byte, ushort> ToUShort(Unpack.Integer mode) => mode switch
        {
            Unpack.Integer.Cast => input => input,
            Unpack.Integer.Scale => input => (ushort)float.Round(input * 65535f / 255f),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        public static Func<byte, int> ToInt(Unpack.IntegerMixed mode) => mode switch
        {
            Unpack.IntegerMixed.Cast => input => input,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Scale works in float, where 4294967295f is stored as 4294967296, so only about 24
        /// significant bits of the scaled result survive before rounding.
        /// </summary>
        public static Func<byte, uint> ToUInt(Unpack.Integer mode) => mode switch
        {
            Unpack.Integer.Cast => input => input,
            Unpack.Integer.Scale => input=> (uint)float.Round((input * 4294967295f) / 255),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };
        /// <summary>
        /// Normalize divides by 255, so 0 gives 0, 51 gives 0.2 and 255 gives 1; there is no
        /// negative side.
        /// </summary>
        public static Func<byte, float> ToFloat(Unpack.Float mode) => mode switch
        {
            Unpack.Float.Cast => input => input,
            Unpack.Float.Normalize => input => input / 255f,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        public static Func<byte, double> ToDouble(Unpack.Float mode) => mode switch
        {
            Unpack.Float.Cast => input => input,
            Unpack.Float.Normalize => input => input / 255d,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        public static sbyte ToSByte(byte value, Pack.IntegerMixed mode) =>
            ToSByte(mode).Invoke(value);

        public static short ToShort(byte value, Unpack.IntegerMixed mode) =>
            ToShort(mode).Invoke(value);

        public static ushort ToUShort(byte value, Unpack.Integer mode) =>
            ToUShort(mode).Invoke(value);

        public static int ToInt(byte value, Unpack.IntegerMixed mode) =>
            ToInt(mode).Invoke(value);

        public static uint ToUInt(byte value, Unpack.Integer mode) =>
            ToUInt(mode).Invoke(value);

        public static float ToFloat(byte value, Unpack.Float mode) =>
            ToFloat(mode).Invoke(value);

        public static double ToDouble(byte value, Unpack.Float mode) =>
            ToDouble(mode).Invoke(value);
    }

    /// <summary>
    /// Conversions from short, with Pack modes for the 8-bit targets and Unpack modes for the rest.
    /// </summary>
    public static class Short
    {
        /// <summary>
        /// Clamp bounds the value to -128 to 127 before the cast, so 300 gives 127 and -300 gives
        /// -128, while Cast keeps the low 8 bits, so 300 gives 44. Scale inverts SByte.ToShort:
        /// positive input uses 127/32767 and the rest 128/32768. So 32767 gives 127, -32768 gives
        /// -128, 16384 gives about 63.502, rounded to 64, and -256 gives -1.
        /// </summary>
        public static Func<short, sbyte> ToSByte(Pack.Integer mode) => mode switch
        {
            Pack.Integer.Cast => input => (sbyte)input,
            Pack.Integer.Clamp => input => (sbyte)short.Clamp(input, -128, 127),
            Pack.Integer.Scale => input => input > 0
                ? (sbyte)float.Round((input * 127f) / 32767f)
                : (sbyte)float.Round((input * -128f) / -32768f),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Clamp limits the value to 0 to 255, so -5 gives 0 and 300 gives 255. Cast keeps the low
        /// 8 bits, so -1 gives 255 and 300 gives 44.
        /// </summary>
        public static Func<short, byte> ToByte(Pack.IntegerMixed mode) => mode switch
        {
            Pack.IntegerMixed.Cast => input => (byte)input,
            Pack.IntegerMixed.Clamp => input => (byte)short.Clamp(input, 0, 255),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Unchecked cast: -1 becomes 65535 and -32768 becomes 32768.
        /// </summary>
        public static Func<short, ushort> ToUShort(Unpack.IntegerMixed mode) => mode switch
        {
            Unpack.IntegerMixed.Cast => input => (ushort)input,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Scale multiplies by 2147483647/32767 in float, with the numerator stored as 2147483648.
        /// So 1 gives about 65538.00006, which rounds to 65538.
        /// </summary>
        public static Func<short, int> ToInt(Unpack.Integer mode) => mode switch
        {
            Unpack.Integer.Cast => input => input,
            Unpack.Integer.Scale => input => (int)float.Round((input * 2147483647f) / 32767),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Unchecked cast, so -1 becomes 4294967295.
        /// </summary>
        public static Func<short, uint> ToUInt(Unpack.IntegerMixed mode) => mode switch
        {
            Unpack.IntegerMixed.Cast => input => (uint)input,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Normalize divides by 32767 for both signs, so 32767 gives 1, 16384 gives about 0.50002
        /// and -32767 gives -1.
        /// </summary>
        public static Func<short, float> ToFloat(Unpack.Float mode) => mode switch
        {
            Unpack.Float.Cast => input => input,
            Unpack.Float.Normalize => input => input / 32767f,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Same as ToFloat in double precision.
        /// </summary>
        public static Func<short, double> ToDouble(Unpack.Float mode) => mode switch
        {
            Unpack.Float.Cast => input => input,
            Unpack.Float.Normalize => input => input / 32767d,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        public static sbyte ToSByte(short value, Pack.Integer mode) =>
            ToSByte(mode).Invoke(value);

        public static byte ToByte(short value, Pack.IntegerMixed mode) =>
            ToByte(mode).Invoke(value);

        public static ushort ToUShort(short value, Unpack.IntegerMixed mode) =>
            ToUShort(mode).Invoke(value);

        public static int ToInt(short value, Unpack.Integer mode) =>
            ToInt(mode).Invoke(value);

        public static uint ToUInt(short value, Unpack.IntegerMixed mode) =>
            ToUInt(mode).Invoke(value);

        public static float ToFloat(short value, Unpack.Float mode) =>
            ToFloat(mode).Invoke(value);

        public static double ToDouble(short value, Unpack.Float mode) =>
            ToDouble(mode).Invoke(value);
    }

    /// <summary>
    /// Conversions from ushort. Its Clamp arms to sbyte and short compute in float and then cast
    /// the clamped value back.
    /// </summary>
    public static class UShort
    {
        /// <summary>
        /// Clamp bounds the value to 0 to 127, so 1000 gives 127. Cast keeps the low 8 bits, so 200
        /// gives -56.
        /// </summary>
        public static Func<ushort, sbyte> ToSByte(Pack.IntegerMixed mode) => mode switch
        {
            Pack.IntegerMixed.Cast => input => (sbyte)input,
            Pack.IntegerMixed.Clamp => input => (sbyte)float.Clamp(input, 0, 127),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Clamp uses ushort.Min because unsigned input already satisfies the lower bound, so 1000
        /// gives 255. Scale multiplies by 255/65535 (exactly 1/257) and rounds: 65535 gives 255 and
        /// 32768 gives 127.502, rounded to 128. Cast keeps the low 8 bits, so 256 gives 0.
        /// </summary>
        public static Func<ushort, byte> ToByte(Pack.Integer mode) => mode switch
        {
            Pack.Integer.Cast => input => (byte)input,
            Pack.Integer.Clamp => input => (byte)ushort.Min(input, 255),
            Pack.Integer.Scale => input => (byte)float.Round((input * 255f) / 65535f),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Clamp caps the value at 32767, so 40000 gives 32767. Cast reinterprets the bits, so
        /// 40000 gives -25536.
        /// </summary>
        public static Func<ushort, short> ToShort(Pack.IntegerMixed mode) => mode switch
        {
            Pack.IntegerMixed.Cast => input => (short)input,
            Pack.IntegerMixed.Clamp => input => (short)float.Clamp(input, 0, 32767),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Every ushort fits in int, so the value passes through unchanged.
        /// </summary>
        public static Func<ushort, int> ToInt(Unpack.IntegerMixed mode) => mode switch
        {
            Unpack.IntegerMixed.Cast => input => input,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Scale divides 4294967295f, stored as 2^32, by 65535, a factor of about 65537.00002. So 1
        /// gives 65537 after rounding.
        /// </summary>
        public static Func<ushort, uint> ToUInt(Unpack.Integer mode) => mode switch
        {
            Unpack.Integer.Cast => input => input,
            Unpack.Integer.Scale => input => (uint)float.Round((input * 4294967295f) / 65535),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Normalize divides by 65535, so 0 gives 0 and 65535 gives 1.
        /// </summary>
        public static Func<ushort, float> ToFloat(Unpack.Float mode) => mode switch
        {
            Unpack.Float.Cast => input => input,
            Unpack.Float.Normalize => input => input / 65535f,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        public static Func<ushort, double> ToDouble(Unpack.Float mode) => mode switch
        {
            Unpack.Float.Cast => input => input,
            Unpack.Float.Normalize => input => input / 65535d,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        public static sbyte ToSByte(ushort value, Pack.IntegerMixed mode) =>
            ToSByte(mode).Invoke(value);

        public static byte ToByte(ushort value, Pack.Integer mode) =>
            ToByte(mode).Invoke(value);

        public static short ToShort(ushort value, Pack.IntegerMixed mode) =>
            ToShort(mode).Invoke(value);

        public static int ToInt(ushort value, Unpack.IntegerMixed mode) =>
            ToInt(mode).Invoke(value);

        public static uint ToUInt(ushort value, Unpack.Integer mode) =>
            ToUInt(mode).Invoke(value);

        public static float ToFloat(ushort value, Unpack.Float mode) =>
            ToFloat(mode).Invoke(value);

        public static double ToDouble(ushort value, Unpack.Float mode) =>
            ToDouble(mode).Invoke(value);
    }

    /// <summary>
    /// Conversions from int, with Pack modes for the narrower integer targets.
    /// </summary>
    public static class Int
    {
        /// <summary>
        /// Clamp bounds the value to -128 to 127, and Cast keeps the low 8 bits. Scale uses
        /// 127/2147483647f for positive input, with that constant stored as 2^31, and 128/2^31 for
        /// the rest. So 2^30 gives exactly 63.5, which float.Round's default round-half-to-even
        /// makes 64, and -2^31 gives -128.
        /// </summary>
        public static Func<int, sbyte> ToSByte(Pack.Integer mode) => mode switch
        {
            Pack.Integer.Cast => input => (sbyte)input,
            Pack.Integer.Clamp => input => (sbyte)int.Clamp(input, -128, 127),
            Pack.Integer.Scale => input => input > 0
                ? (sbyte)float.Round((input * 127f) / 2147483647f)
                : (sbyte)float.Round((input * -128f) / -2147483648f),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Clamp limits the value to 0 to 255, so -1 gives 0 and 1000 gives 255. Cast keeps the low
        /// 8 bits.
        /// </summary>
        public static Func<int, byte> ToByte(Pack.IntegerMixed mode) => mode switch
        {
            Pack.IntegerMixed.Cast => input => (byte)input,
            Pack.IntegerMixed.Clamp => input => (byte)int.Clamp(input, 0, 255),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Scale follows ToSByte with 32767 and 32768: 2^30 gives 16383.5, which rounds to the even
        /// 16384, and -2^30 gives -16384. Clamp bounds the value to the short range. Cast keeps the
        /// low 16 bits, so 70000 gives 4464.
        /// </summary>
        public static Func<int, short> ToShort(Pack.Integer mode) => mode switch
        {
            Pack.Integer.Cast => input => (short)input,
            Pack.Integer.Clamp => input => (short)int.Clamp(input, -32768, 32767),
            Pack.Integer.Scale => input => input > 0
                ? (short)float.Round((input * 32767f) / 2147483647f)
                : (short)float.Round((input * -32768f) / -2147483648f),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Clamp limits the value to 0 to 65535, so -1 gives 0 and 70000 gives 65535. Cast keeps
        /// the low 16 bits, so 70000 gives 4464 and -1 gives 65535.
        /// </summary>
        public static Func<int, ushort> ToUShort(Pack.IntegerMixed mode) => mode switch
        {
            Pack.IntegerMixed.Cast => input => (ushort)input,
            Pack.IntegerMixed.Clamp => input => (ushort)int.Clamp(input, 0, 65535),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Unchecked cast: non-negative values are unchanged and -1 becomes 4294967295.
        /// </summary>
        public static Func<int, uint> ToUInt(Unpack.IntegerMixed mode) => mode switch
        {
            Unpack.IntegerMixed.Cast => input => (uint)input,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Normalize divides by 2147483647f, stored as 2^31, so 2^30 gives exactly 0.5 and -2^31
        /// gives -1. Cast rounds to the nearest float, so 16777217 gives 16777216.
        /// </summary>
        public static Func<int, float> ToFloat(Unpack.Float mode) => mode switch
        {
            Unpack.Float.Cast => i => i,
            Unpack.Float.Normalize => i => i / 2147483647f,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Normalize divides by 2147483647 exactly in double, so int.MaxValue gives 1.
        /// </summary>
        public static Func<int, double> ToDouble(Unpack.Float mode) => mode switch
        {
            Unpack.Float.Cast => i => i,
            Unpack.Float.Normalize => i => i / 2147483647d,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        public static sbyte ToSByte(int value, Pack.Integer mode) =>
            ToSByte(mode).Invoke(value);

        public static byte ToByte(int value, Pack.IntegerMixed mode) =>
            ToByte(mode).Invoke(value);

        public static short ToShort(int value, Pack.Integer mode) =>
            ToShort(mode).Invoke(value);

        public static ushort ToUShort(int value, Pack.IntegerMixed mode) =>
            ToUShort(mode).Invoke(value);

        public static uint ToUInt(int value, Unpack.IntegerMixed mode) =>
            ToUInt(mode).Invoke(value);

        public static float ToFloat(int value, Unpack.Float mode) =>
            ToFloat(mode).Invoke(value);

        public static double ToDouble(int value, Unpack.Float mode) =>
            ToDouble(mode).Invoke(value);
    }

    /// <summary>
    /// Conversions from uint. The Clamp arms convert to float, clamp, and then cast back.
    /// </summary>
    public static class UInt
    {
        /// <summary>
        /// Clamp caps the value at 127, so 1000 gives 127. Cast keeps the low 8 bits, so 200 gives
        /// -56.
        /// </summary>
        public static Func<uint, sbyte> ToSByte(Pack.IntegerMixed mode) => mode switch
        {
            Pack.IntegerMixed.Cast => input => (sbyte)input,
            Pack.IntegerMixed.Clamp => input => (sbyte)float.Clamp(input, 0, 127),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Scale computes input*255 divided by 2^32, the stored value of 4294967295f, and rounds:
        /// 2^31 gives 127.5, which rounds to the even 128. Clamp turns 1000 into 255. Cast keeps
        /// the low 8 bits, so 256 gives 0.
        /// </summary>
        public static Func<uint, byte> ToByte(Pack.Integer mode) => mode switch
        {
            Pack.Integer.Cast => input => (byte)input,
            Pack.Integer.Clamp => input => (byte)float.Clamp(input, 0, 255),
            Pack.Integer.Scale => input => (byte)float.Round((input * 255f) / 4294967295f),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Clamp caps the value at 32767. Cast reinterprets the low 16 bits, so 40000 gives -25536.
        /// </summary>
        public static Func<uint, short> ToShort(Pack.IntegerMixed mode) => mode switch
        {
            Pack.IntegerMixed.Cast => input => (short)input,
            Pack.IntegerMixed.Clamp => input => (short)float.Clamp(input, 0, 32767),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Scale maps 2^31 to 32767.5, which rounds to the even 32768. Clamp turns 70000 into
        /// 65535. Cast keeps the low 16 bits, so 70000 gives 4464.
        /// </summary>
        public static Func<uint, ushort> ToUShort(Pack.Integer mode) => mode switch
        {
            Pack.Integer.Cast => input => (ushort)input,
            Pack.Integer.Scale => input => (ushort)float.Round((input * 65535f) / 4294967295f),
            Pack.Integer.Clamp => input => (ushort)float.Clamp(input, 0, 65535),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Cast reinterprets the bits, so values above 2147483647 become negative and 4294967295
        /// gives -1.
        /// </summary>
        public static Func<uint, int> ToInt(Pack.IntegerMixed mode) => mode switch
        {
            Pack.IntegerMixed.Cast => input => (int)input,
            Pack.IntegerMixed.Clamp => input => (int)float.Clamp(input, 0, 2147483647),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Normalize divides by 4294967295f, stored as 2^32, so 2^31 gives 0.5. Cast rounds to the
        /// nearest float.
        /// </summary>
        public static Func<uint, float> ToFloat(Unpack.Float mode) => mode switch
        {
            Unpack.Float.Cast => i => i,
            Unpack.Float.Normalize => i => i / 4294967295f,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        /// <summary>
        /// Normalize divides by 4294967295 exactly in double, so uint.MaxValue gives 1.
        /// </summary>
        public static Func<uint, double> ToDouble(Unpack.Float mode) => mode switch
        {
            Unpack.Float.Cast => i => i,
            Unpack.Float.Normalize => i => i / 4294967295d,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        public static sbyte ToSByte(uint value, Pack.IntegerMixed mode) =>
            ToSByte(mode).Invoke(value);

        public static byte ToByte(uint value, Pack.Integer mode) =>
            ToByte(mode).Invoke(value);

        public static short ToShort(uint value, Pack.IntegerMixed mode) =>
            ToShort(mode).Invoke(value);

        public static ushort ToUShort(uint value, Pack.Integer mode) =>
            ToUShort(mode).Invoke(value);

        public static int ToInt(uint value, Pack.IntegerMixed mode) =>
            ToInt(mode).Invoke(value);

        public static float ToFloat(uint value, Unpack.Float mode) =>
            ToFloat(mode).Invoke(value);

        public static double ToDouble(uint value, Unpack.Float mode) =>
            ToDouble(mode).Invoke(value);
    }

    /// <summary>
    /// Conversions from float. Truncate casts directly; Clamp bounds the value to the target range
    /// and then truncates toward zero; Round bounds and rounds half to even; Floor bounds and
    /// rounds down; Normalize treats the input as a fraction clamped to [0, 1].
    /// </summary>
    public static class Float
    {
        /// <summary>
        /// Normalize clamps to [0, 1], multiplies by 128, floors and caps at 127, so 0.5 gives 64,
        /// 0.999 gives 127, 1 gives 127 and negative input gives 0. For the other modes: Clamp
        /// turns -3.7 into -3, Round turns 2.5 into 2 and 3.5 into 4, and Floor turns -3.2 into -4.
        /// </summary>
        public static Func<float, sbyte> ToSByte(Pack.Float mode) => mode switch
        {
            Pack.Float.Truncate => input => (sbyte)input,
            Pack.Float.Normalize => input => (sbyte)float.Min(127, float.Floor(float.Clamp(input, 0, 1) * 128)),
            Pack.Float.Clamp => input => (sbyte)float.Clamp(input, -128, 127),
            Pack.Float.Round => input => (sbyte)float.Round(float.Clamp(input, -128, 127)),
            Pack.Float.Floor => input => (sbyte)float.Floor(float.Clamp(input, -128, 127)),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Normalize splits [0, 1] into 256 buckets, each [k/256, (k+1)/256) giving k. So 0.25
        /// gives 64 and 0.5 gives 128, and 1.0 yields 256, capped to 255. Clamp turns 300.9 into
        /// 255 and -2 into 0.
        /// </summary>
        public static Func<float, byte> ToByte(Pack.Float mode) => mode switch
        {
            Pack.Float.Truncate => input => (byte)input,
            Pack.Float.Normalize => input => (byte)float.Min(255, float.Floor(float.Clamp(input, 0, 1) * 256)),
            Pack.Float.Clamp => input => (byte)float.Clamp(input, 0, 255),
            Pack.Float.Round => input => (byte)float.Round(float.Clamp(input, 0, 255)),
            Pack.Float.Floor => input => (byte)float.Floor(float.Clamp(input, 0, 255)),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Normalize uses 32768 buckets, so 0.5 gives 16384 and 1 is capped to 32767.
        /// </summary>
        public static Func<float, short> ToShort(Pack.Float mode) => mode switch
        {
            Pack.Float.Truncate => input => (short)input,
            Pack.Float.Normalize => input => (short)float.Min(32767, float.Floor(float.Clamp(input, 0, 1) * 32768)),
            Pack.Float.Clamp => input => (short)float.Clamp(input, -32768, 32767),
            Pack.Float.Round => input => (short)float.Round(float.Clamp(input, -32768, 32767)),
            Pack.Float.Floor => input => (short)float.Floor(float.Clamp(input, -32768, 32767)),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Normalize uses 65536 buckets, so 0.5 gives 32768 and 1 is capped to 65535.
        /// </summary>
        public static Func<float, ushort> ToUShort(Pack.Float mode) => mode switch
        {
            Pack.Float.Truncate => input => (ushort)input,
            Pack.Float.Normalize => input => (ushort)float.Min(65535, float.Floor(float.Clamp(input, 0, 1) * 65536)),
            Pack.Float.Clamp => input => (ushort)float.Clamp(input, 0, 65535),
            Pack.Float.Round => input => (ushort)float.Round(float.Clamp(input, 0, 65535)),
            Pack.Float.Floor => input => (ushort)float.Floor(float.Clamp(input, 0, 65535)),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Normalize multiplies by 2147483647, which as a float is 2^31, so 0.5 gives 1073741824.
        /// Round turns 2.5 into 2.
        /// </summary>
        public static Func<float, int> ToInt(Pack.Float mode) => mode switch
        {
            Pack.Float.Truncate => input => (int)input,
            Pack.Float.Normalize => input => (int)float.Min(2147483647, float.Floor(float.Clamp(input, 0, 1) * 2147483647)),
            Pack.Float.Clamp => input => (int)float.Clamp(input, -2147483648, 2147483647),
            Pack.Float.Round => input => (int)float.Round(float.Clamp(input, -2147483648, 2147483647)),
            Pack.Float.Floor => input => (int)float.Floor(float.Clamp(input, -2147483648, 2147483647)),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// uint.MaxValue converts to the float 2^32, so Normalize of 0.25 gives 1073741824.
        /// </summary>
        public static Func<float, uint> ToUInt(Pack.Float mode) => mode switch
        {
            Pack.Float.Truncate => input => (uint)input,
            Pack.Float.Normalize => input => (uint)float.Min(uint.MaxValue, float.Floor(float.Clamp(input, 0, 1) * uint.MaxValue)),
            Pack.Float.Clamp => input => (uint)float.Clamp(input, 0, uint.MaxValue),
            Pack.Float.Round => input => (uint)float.Round(float.Clamp(input, 0, uint.MaxValue)),
            Pack.Float.Floor => input => (uint)float.Floor(float.Clamp(input, 0, uint.MaxValue)),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Every float is exactly representable in double, so 0.1f gives
        /// 0.100000001490116119384765625.
        /// </summary>
        public static Func<float, double> ToDouble(Unpack.Float mode) => mode switch
        {
            Unpack.Float.Cast => input => input,
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        public static sbyte ToSByte(float value, Pack.Float mode) =>
            ToSByte(mode).Invoke(value);

        public static byte ToByte(float value, Pack.Float mode) =>
            ToByte(mode).Invoke(value);

        public static short ToShort(float value, Pack.Float mode) =>
            ToShort(mode).Invoke(value);

        public static ushort ToUShort(float value, Pack.Float mode) =>
            ToUShort(mode).Invoke(value);

        public static int ToInt(float value, Pack.Float mode) =>
            ToInt(mode).Invoke(value);

        public static uint ToUInt(float value, Pack.Float mode) =>
            ToUInt(mode).Invoke(value);

        public static double ToDouble(float value, Unpack.Float mode) =>
            ToDouble(mode).Invoke(value);
    }

    /// <summary>
    /// Conversions from double. Normalize here multiplies by the target's maximum and floors, with
    /// no clamp of the input first; the other modes follow Float's rules with double bounds.
    /// </summary>
    public static class Double
    {
        /// <summary>
        /// Normalize computes floor(input*127), so 1 gives 127, 0.5 gives 63 and -1 gives -127.
        /// </summary>
        public static Func<double, sbyte> ToSByte(Pack.Float mode) => mode switch
        {
            Pack.Float.Truncate => input => (sbyte)input,
            Pack.Float.Normalize => input => (sbyte)double.Floor(input * 127d),
            Pack.Float.Clamp => input => (sbyte)double.Clamp(input, -128d, 127d),
            Pack.Float.Round => input => (sbyte)double.Round(double.Clamp(input, -128d, 127d)),
            Pack.Float.Floor => input => (sbyte)double.Floor(double.Clamp(input, -128d, 127d)),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Normalize computes floor(input*255), so 0.5 gives 127 and 1 gives 255.
        /// </summary>
        public static Func<double, byte> ToByte(Pack.Float mode) => mode switch
        {
            Pack.Float.Truncate => input => (byte)input,
            Pack.Float.Normalize => input => (byte)double.Floor(input * 255d),
            Pack.Float.Clamp => input => (byte)double.Clamp(input, 0d, 255d),
            Pack.Float.Round => input => (byte)double.Round(double.Clamp(input, 0d, 255d)),
            Pack.Float.Floor => input => (byte)double.Floor(double.Clamp(input, 0d, 255d)),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Normalize computes floor(input*32767), so 0.5 gives 16383.
        /// </summary>
        public static Func<double, short> ToShort(Pack.Float mode) => mode switch
        {
            Pack.Float.Truncate => input => (short)input,
            Pack.Float.Normalize => input => (short)double.Floor(input * 32767d),
            Pack.Float.Clamp => input => (short)double.Clamp(input, -32768d, 32767d),
            Pack.Float.Round => input => (short)double.Round(double.Clamp(input, -32768d, 32767d)),
            Pack.Float.Floor => input => (short)double.Floor(double.Clamp(input, -32768d, 32767d)),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Normalize computes floor(input*65535), so 0.5 gives 32767.
        /// </summary>
        public static Func<double, ushort> ToUShort(Pack.Float mode) => mode switch
        {
            Pack.Float.Truncate => input => (ushort)input,
            Pack.Float.Normalize => input => (ushort)double.Floor(input * 65535d),
            Pack.Float.Clamp => input => (ushort)double.Clamp(input, 0d, 65535d),
            Pack.Float.Round => input => (ushort)double.Round(double.Clamp(input, 0d, 65535d)),
            Pack.Float.Floor => input => (ushort)double.Floor(double.Clamp(input, 0d, 65535d)),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Normalize computes floor(input*2147483647), so 0.5 gives 1073741823. Round turns 2.5
        /// into 2.
        /// </summary>
        public static Func<double, int> ToInt(Pack.Float mode) => mode switch
        {
            Pack.Float.Truncate => input => (int)input,
            Pack.Float.Normalize => input => (int)double.Floor(input * 2147483647d),
            Pack.Float.Clamp => input => (int)double.Clamp(input, -2147483648d, 2147483647d),
            Pack.Float.Round => input => (int)double.Round(double.Clamp(input, -2147483648d, 2147483647d)),
            Pack.Float.Floor => input => (int)double.Floor(double.Clamp(input, -2147483648d, 2147483647d)),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// uint.MaxValue is exact in double, so Normalize of 1 gives 4294967295 and of 0.5 gives
        /// 2147483647.
        /// </summary>
        public static Func<double, uint> ToUInt(Pack.Float mode) => mode switch
        {
            Pack.Float.Truncate => input => (uint)input,
            Pack.Float.Normalize => input => (uint)double.Floor(input * uint.MaxValue),
            Pack.Float.Clamp => input => (uint)double.Clamp(input, 0d, uint.MaxValue),
            Pack.Float.Round => input => (uint)double.Round(double.Clamp(input, 0d, uint.MaxValue)),
            Pack.Float.Floor => input => (uint)double.Floor(double.Clamp(input, 0d, uint.MaxValue)),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null)
        };

        /// <summary>
        /// Truncate and Normalize are plain casts that round to the nearest float, and a finite
        /// value beyond the float range becomes infinity. Clamp limits the value to plus or minus
        /// float.MaxValue first, so 1e300 gives float.MaxValue. Round turns 2.5 into 2, and Floor
        /// turns -0.5 into -1.
        /// </summary>
        public static Func<double, float> ToFloat(Pack.Float mode) => mode switch
        {
            Pack.Float.Truncate => input => (float)input,
            Pack.Float.Normalize => input => (float)input,
            Pack.Float.Clamp => input => (float)double.Clamp(input, float.MinValue, float.MaxValue),
            Pack.Float.Round => input => (float)double.Round(double.Clamp(input, float.MinValue, float.MaxValue)),
            Pack.Float.Floor => input => (float)double.Floor(double.Clamp(input, float.MinValue, float.MaxValue)),
            _ => throw new ArgumentOutOfRangeException(nameof(mode), mode, null),
        };

        public static sbyte ToSByte(double value, Pack.Float mode) =>
            ToSByte(mode).Invoke(value);

        public static byte ToByte(double value, Pack.Float mode) =>
            ToByte(mode).Invoke(value);

        public static short ToShort(double value, Pack.Float mode) =>
            ToShort(mode).Invoke(value);

        public static ushort ToUShort(double value, Pack.Float mode) =>
            ToUShort(mode).Invoke(value);

        public static int ToInt(double value, Pack.Float mode) =>
            ToInt(mode).Invoke(value);

        public static uint ToUInt(double value, Pack.Float mode) =>
            ToUInt(mode).Invoke(value);

        /// <summary>
        /// Returns the float from ToFloat(mode) widened to double, so the value keeps float
        /// precision: 0.1 gives 0.100000001490116119384765625.
        /// </summary>
        public static double ToFloat(double value, Pack.Float mode) =>
            ToFloat(mode).Invoke(value);
    }
}
