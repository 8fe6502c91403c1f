/*
 * Flag helpers for enums that are combined bit by bit through the EnumOperators bitwise
 * operations. Add, Remove and Set take the enum by ref, so they change the caller's variable in
 * place rather than returning a new value.
 */
using System.Runtime.CompilerServices;
using Ellatix.Enums.AdditionOperators;

namespace Ellatix.Enums;

// ReSharper disable InconsistentNaming
public static class EnumExtensions
{
        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool Contains<T>(this T self, T flag) where T : unmanaged, Enum
        {
                // Same as ContainsAny, so a multi-bit flag counts as contained when just one of
                // its bits is set.
                return self.ContainsAny(flag);
        }

        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void Add<T>(ref this T self, T flag)
                where T : unmanaged, Enum
        {
                self = EnumOperators.op_BitwiseOr(self, flag);
        }

        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void Remove<T>(ref this T self, T flag)
                where T : unmanaged, Enum
        {
                // Clears the flag's bits by ANDing with their complement and leaves every other
                // bit unchanged.
                self = EnumOperators.op_BitwiseAnd(self, EnumOperators.op_OnesComplement(flag));
        }

        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static void Set<T>(ref this T self, T flag, bool enabled)
                where T : unmanaged, Enum
        {
                if (!enabled)
                {
                        self.Remove(flag);
                        return;
                }

                self.Add(flag);
        }

        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool ContainsAll<T>(this T self, T mask)
                where T : unmanaged, Enum
        {
                // True when every bit of mask is set; an empty mask always gives true.
                return EnumOperators.op_Equality(EnumOperators.op_BitwiseAnd(self, mask), mask);
        }

        [SkipLocalsInit]
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static bool ContainsAny<T>(this T self, T mask)
                where T : unmanaged, Enum
        {
                // True when at least one bit is shared; an empty mask always gives false.
                return EnumOperators.op_Inequality(EnumOperators.op_BitwiseAnd(self, mask), default(T));
        }
}
