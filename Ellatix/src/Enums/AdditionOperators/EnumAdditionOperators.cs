/*
 * Adds or subtracts two values of any unmanaged enum type by reinterpreting their bits as an
 * unsigned integer of the same width, doing the arithmetic there and reinterpreting the result
 * back as the enum. Widths of 1, 2, 4 and 8 bytes are handled, and any other size throws
 * NotSupportedException.
 */
using System.Numerics;
using System.Runtime.CompilerServices;

namespace Ellatix.Enums.AdditionOperators;

public static class EnumAdditionOperators
{
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe T op_Addition<T>(T a, T b) where T : unmanaged, Enum
        {
                if (sizeof(T) == 1)
                {
                        // Byte addition is promoted to int, so the cast back to byte wraps the sum
                        // modulo 256; for example 200 + 100 gives 44.
                        return Unsafe.BitCast<byte, T>((byte)(Unsafe.BitCast<T, byte>(a) + Unsafe.BitCast<T, byte>(b)));
                }

                if (sizeof(T) == 2)
                {
                        return Unsafe.BitCast<ushort, T>((ushort)(Unsafe.BitCast<T, ushort>(a) + Unsafe.BitCast<T, ushort>(b)));
                }

                if (sizeof(T) == 4)
                {
                        // uint and ulong arithmetic needs no cast and wraps on overflow in an
                        // unchecked context.
                        return Unsafe.BitCast<uint, T>(Unsafe.BitCast<T, uint>(a) + Unsafe.BitCast<T, uint>(b));
                }

                if (sizeof(T) == 8)
                {
                        return Unsafe.BitCast<ulong, T>(Unsafe.BitCast<T, ulong>(a) + Unsafe.BitCast<T, ulong>(b));
                }

                // Only reached for an enum whose size is not 1, 2, 4 or 8 bytes.
                throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static unsafe T op_Subtraction<T>(T a, T b) where T : unmanaged, Enum
        {
                if (sizeof(T) == 1)
                {
                        // Subtraction wraps the same way; for example 1 - 2 in a byte-backed enum
                        // gives 255.
                        return Unsafe.BitCast<byte, T>((byte)(Unsafe.BitCast<T, byte>(a) - Unsafe.BitCast<T, byte>(b)));
                }

                if (sizeof(T) == 2)
                {
                        return Unsafe.BitCast<ushort, T>((ushort)(Unsafe.BitCast<T, ushort>(a) - Unsafe.BitCast<T, ushort>(b)));
                }

                if (sizeof(T) == 4)
                {
                        return Unsafe.BitCast<uint, T>(Unsafe.BitCast<T, uint>(a) - Unsafe.BitCast<T, uint>(b));
                }

                if (sizeof(T) == 8)
                {
                        return Unsafe.BitCast<ulong, T>(Unsafe.BitCast<T, ulong>(a) - Unsafe.BitCast<T, ulong>(b));
                }

                throw new NotSupportedException($"unsupported type {typeof(T)} of size {sizeof(T)}");
        }
}
